/*
 * Runs one player's fishing cycle. StartFish records the bobber tile and the liquid size, and
 * Update adds up time and rolls for a bite every rollTime seconds once three seconds have passed.
 * EndFish gives a fish from the shallow table only if a roll has succeeded. The bite chance is the
 * player's own fishing skill plus a bonus for liquid size. Draw shows the bobber while fishing and
 * a marker above the player once a fish is hooked.
 */
namespace ForsakenIsleAlpha.PlayerHelpers;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;
using SurvivalGame.Entities;
using SurvivalGame.Entities.Particles;
using SurvivalGame.Items;
using SurvivalGame.Sounds;
using SurvivalGame.TileEngine;

public class FishingHandler
{

	private FishLootTable shallow;
	private PlayerEntity player;
	public bool isFishing;
	/// <summary>
	/// After a successful roll this stays set until EndFish or StartFish clears it, so later rolls
	/// cannot undo a bite.
	/// </summary>
	private bool fishHooked;
	private static Random r = new Random();
	private int[] LegitFishTiles;
	private int bobberX;
	private int bobberY;
	private int inLiquid;
	private int liquidSize;

	private float rollTime;
	private float timer;
	private float minTimer;
	private int liquidMax;
	private int liquidMin;
	private int maxLiquidBonus;
	public FishingHandler(PlayerEntity player)
	{
		shallow = new FishLootTable(Tile.WATER).AddFish(Resource.snapper, 15).AddFish(Resource.soldierfish, 15)
			.AddFish(Resource.surgeonfish, 5).AddFish(Resource.butterflyfish, 5).AddFish(Resource.angelfish, 5)
			.AddFish(Resource.yellowtang, 5).AddFish(Resource.doctorfish, 10);
		isFishing = false;
		fishHooked = false;
		LegitFishTiles = new int[] { Tile.WATER, Tile.OCEAN };
		rollTime = 1.5f;
		liquidMax = 80;
		liquidMin = 20;
		maxLiquidBonus = 15;
		this.player = player;
	}
	public void StartFish(int x, int y, int liquid, int liquidSize)
	{
		Sound.swing.Play();
		Sound.footstepwater.Play();
		bobberX = x;
		bobberY = y;
		inLiquid = liquid;
		this.liquidSize = liquidSize;
		isFishing = true;
		fishHooked = false;
		timer = 0f;
		minTimer = 0f;
		for (int i = 0; i < 10; i++)
		{
			player.l.Add(new PhysicsParticle(Tile.GetTileCenter(bobberX, bobberY), 33, 10, 90, 270));
		}
	}
	public bool CanFishIn(int tile)
	{
		foreach (int fishTile in LegitFishTiles)
		{
			if (fishTile == tile)
			{
				return true;
			}
		}
		return false;
	}
	public void EndFish()
	{
		if (isFishing)
		{
			Sound.footstepwater.Play();
			if (fishHooked)
			{
				Resource fish = shallow.GetRandomLoot();
				player.TryTakeItem(Item.GetItem(fish, 1));
			}
			isFishing = false;
			fishHooked = false;
			liquidSize = 0;
			for (int i = 0; i < 10; i++)
			{
				player.l.Add(new PhysicsParticle(Tile.GetTileCenter(bobberX, bobberY), 33, 10, 90, 270));
			}
		}
	}
	public void Toggle(int x, int y, int liquid, int liquidSize)
	{
		if (!isFishing)
		{
			StartFish(x, y, liquid, liquidSize);
		}
		else
		{
			EndFish();
		}
	}
	public void Update(float seconds)
	{
		if (isFishing)
		{
			minTimer += seconds;
			timer += seconds;
			// Both timers start at zero, so the first roll comes just after three seconds.
			// TryCatch then resets only timer, so later rolls come every 1.5 seconds.
			if (timer > rollTime && minTimer > 3f)
			{
				TryCatch();
			}
		}
		// A left click ends fishing even while waiting. EndFish does nothing when not fishing.
		if (Input.LMBclicked())
		{
			EndFish();
		}
	}
	private void TryCatch()
	{
		timer = 0f;
		int roll = r.Next(100);
		// Skill works as a percentage: with skill 40, each roll from 0 to 99 succeeds 40 times in
		// 100.
		if (GetFishingSkill() > roll)
		{
			fishHooked = true;
		}
	}
	public int GetFishingSkill()
	{
		// Only the size between liquidMin and liquidMax counts. Size 50 gives 30 / 60 * 15 = 7.5,
		// cut to 7. A size of 20 or less gives 0, and 80 or more gives 15.
		int size = MathHelper.Clamp(liquidSize - liquidMin, 0, liquidMax - liquidMin);
		int liquidBonus = (int)((float)size / (liquidMax - liquidMin) * maxLiquidBonus);
		return liquidBonus + player.GetFishingSkill();
	}
	public void Draw(SpriteBatch b)
	{
		if (fishHooked)
		{
			b.Draw(Art.i.sprite16[36], player.PosToCam(player.pos + new Vector2(0f, -50f)), null, Color.White, 0f, new Vector2(8f, 8f), Settings.scale, SpriteEffects.None, player.depth);
		}
		if (isFishing)
		{
			// Depth follows the bobber's screen height. A bobber at Y 360 on a 720 screen gets 360
			// / 720 / 2 + 0.14 = 0.39.
			float layerDepth = player.PosToCam(Tile.GetTileCenter(bobberX, bobberY)).Y / Settings.ScreenHeight / 2f + 0.14f;
			b.Draw(Art.i.sprite16[35], player.PosToCam(Tile.GetTileCenter(bobberX, bobberY)), null, Color.White, 0f, new Vector2(8f, 8f), Settings.scale, SpriteEffects.None, layerDepth);
		}
	}
}
