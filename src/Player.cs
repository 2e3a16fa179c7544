/*
 * Holds the player's entity, stats and needs display, and moves their state to and from SaveData.
 * Init builds a fresh entity and fresh stats for a new game. Load builds them and then overwrites
 * them with saved values. ChangeLevel records the level so Save can store it.
 */
namespace SurvivalGame;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Entities;
using SurvivalGame.Entities.Particles;
using SurvivalGame.GUI;
using SurvivalGame.SaveLoad;

public class Player
{
	public PlayerEntity playerEntity;

	public IslandGame level;

	public Statmanager stats;

	private NeedsUI needUi;

	public int LevelLastOn;
	public Player()
	{
		needUi = new NeedsUI(this);
	}
	public void Init(IslandGame level)
	{
		this.level = level;
		playerEntity = new PlayerEntity(Vector2.Zero, this);
		stats = new Statmanager(this);
		needUi = new NeedsUI(this);
	}
	public void Update(float seconds)
	{
		HandleInput();
		stats.Update(seconds);
	}
	public void Draw(SpriteBatch b)
	{
		stats.Draw(b);
		needUi.Draw(b);
		if (CursorHandler.held != null)
		{
			CursorHandler.held.Draw(b, Input.MousePos(), 0.83f);
		}
	}
	private void HandleInput()
	{
		// Escape closes the entity's open menus before the pause screen takes over.
		if (Input.esc.clicked)
		{
			playerEntity.l.CloseMenus();
			level.screen.Pause();
		}
	}
	public int CursorXTile()
	{
		return level.TileX(Camera.MouseToCamX());
	}
	public int CursorYTile()
	{
		return level.TileY(Camera.MouseToCamY());
	}
	public void ChangeLevel(int l)
	{
		level.ChangeLevel(l);
		// Recorded so Save writes it as levelOn.
		LevelLastOn = l;
	}
	private void PlaceTile(int tile)
	{
		level.SetTile(CursorXTile(), CursorYTile(), tile);
	}
	public void SpawnPlayer()
	{
		ChangeLevel(IslandGame.OVERWORLD);
		playerEntity.Spawn();
	}
	public void AddHunger(int amount)
	{
		Sounds.Sound.apple.Play();
		stats.AddHunger(amount);
		playerEntity.l.Add(new FontParticle(playerEntity.pos + new Vector2(0f, -30f), "hunger + " + amount, Color.OliveDrab));
	}
	/// <summary>
	/// The float cast gives a fraction: hunger 30 with max 120 gives 0.25.
	/// </summary>
	public float GetHungerPercent()
	{
		return (float)stats.hunger / stats.max;
	}
	public float GetThirstPercent()
	{
		return (float)stats.thirst / stats.max;
	}
	public float GetLifePercent()
	{
		return (float)playerEntity.life / playerEntity.GetMaxLife();
	}
	public float GetHeatPercent()
	{
		return (float)stats.heat / stats.max;
	}
	public void Save(SaveLoad.SaveData saveData)
	{
		// Player state goes into four SaveData fields: position and needs, main inventory, hotbar,
		// and gear.
		saveData.playerData = new PlayerSaveData
		{
			pos = playerEntity.pos,
			hunger = stats.hunger,
			thirst = stats.thirst,
			life = playerEntity.life,
			heat = stats.heat,
			levelOn = LevelLastOn
		};
		saveData.playerInv = playerEntity.items.SaveInventory();
		saveData.playerHotbarInv = playerEntity.hotbar.items.SaveInventory();
		saveData.playerGear = playerEntity.gear.gear.SaveInventory();
	}
	public void Load(SaveLoad.SaveData data, IslandGame level)
	{
		// A fresh entity and fresh stats are built first and then overwritten with saved values.
		// Anything not saved keeps its new-object value.
		playerEntity = new PlayerEntity(Vector2.Zero, this);
		stats = new Statmanager(this);
		stats.hunger = data.playerData.hunger;
		stats.heat = data.playerData.heat;
		stats.thirst = data.playerData.thirst;
		playerEntity.life = data.playerData.life;
		playerEntity.items.Load(data.playerInv);
		playerEntity.hotbar.items.Load(data.playerHotbarInv);
		playerEntity.pos = data.playerData.pos;
		// The value is only recorded here; this method does not switch the level itself.
		LevelLastOn = data.playerData.levelOn;
		playerEntity.gear.gear.Load(data.playerGear);
		// Moves the camera to the restored position.
		Camera.MoveTo(playerEntity.pos);
	}
}
