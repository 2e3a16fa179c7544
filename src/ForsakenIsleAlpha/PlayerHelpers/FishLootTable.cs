/*
 * Weighted random fish table: AddFish stores each fish with the running total of all chances so
 * far, and GetRandomLootIndex returns the first entry whose running total is above a roll below
 * the grand total.
 */
namespace ForsakenIsleAlpha.PlayerHelpers;
using System;
using System.Collections.Generic;
using SurvivalGame;
using SurvivalGame.Items;

internal struct FishLootTable
{
	private List<Resource> fish;
	private List<int> dropChance;
	public int tile;
	private static Random r = new Random();
	public FishLootTable(int tile)
	{
		this.tile = tile;
		fish = new List<Resource>();
		dropChance = new List<int>();
	}
	/// <summary>
	/// This returns a copy of the struct, but the copy shares both lists, so chained calls all add
	/// to one table.
	/// </summary>
	public FishLootTable AddFish(Resource fish, int chance)
	{
		this.fish.Add(fish);
		Accumulate(chance);
		return this;
	}
	private void Accumulate(int chance)
	{
        dropChance.Add(chance + ((dropChance.Count > 0) ? dropChance[dropChance.Count - 1] : 0));
	}
	public Resource GetRandomLoot()
	{
        return fish[GetRandomLootIndex()];
    }
	public int GetRandomLootIndex()
	{
        // At least one fish is needed. In the shallow table, chances 15, 15, 5, 5, 5, 5, 10 add up
        // to 15, 30, 35, 40, 45, 50, 60, and a roll of 32 first falls below 35, giving index 2.
        int total = dropChance[dropChance.Count - 1];
		int roll = r.Next(total);
		for (int i = 0; i < dropChance.Count; i++)
		{
			if (dropChance[i] > roll)
			{
				return i;
			}
		}
		return 0;
	}
}
