/*
 * Draws an editable character stat window with Unity's immediate-mode GUI and pushes the edited
 * values into live characters. Each frame, the window reads the stat record at
 * activeCharacterIndex from the CharacterStatCollection singleton. It picks a layout by the
 * record's exact type (KingStats, HeroStats or EnemyStats). It shows each stat as a text field
 * that writes parsed integers straight back into that record, with a derived value beside it.
 * Pressing save copies the records into the matching characters in game.Characters by fixed
 * collection index, then asks the collection to save. The Game found at construction supplies both
 * the level number used for scaling and the character list written on save.
 */
using System;
using UnityEngine;

/// <summary>
/// This is a plain class, not a component, so Unity never calls its OnGUI by itself; an owner has
/// to forward its own OnGUI pass, because GUI calls are only valid inside one.
/// </summary>
public class StatUpdater {
	/// <summary>
	/// Position in StatCollection of the record being shown. It starts at 0 and is clamped into
	/// range every time the window is drawn, so pressing an arrow past either end has no lasting
	/// effect.
	/// </summary>
	private int activeCharacterIndex;
	/// <summary>
	/// Scene Game object. It supplies LevelNumber for scaling displayed values and Characters for
	/// the save step that writes stats into live characters.
	/// </summary>
	private Game game;

	public StatUpdater() {
		// Looks up a Game in the scene once, at construction. FindObjectOfType returns null when
		// none exists, so a Game must already be in the scene before this object is created.
		this.game = (Game)UnityEngine.Object.FindObjectOfType(typeof(Game));
	}

	public void OnGUI() {
		// Window id 0 with a fixed 350 by 500 rectangle; GUI.Window calls DoStatWindow to fill it.
		// The returned rectangle is ignored, so the window is drawn at this same position every
		// frame.
		GUI.Window(0, new Rect(10, 100, 350, 500), DoStatWindow, "Stats");
    }

	/// <summary>
	/// Builds the window contents for the current frame. The arrows move the index, the index is
	/// clamped, then at most one of the three type-specific blocks draws rows for the selected
	/// record, followed by the save button and a hint. Each row has a caption at x 50, an editable
	/// field at x 180 and a computed result at x 230. The collection needs at least one record:
	/// with none, the clamp's upper bound is -1 and the index becomes -1.
	/// </summary>
	private void DoStatWindow(int windowID) {
		//arrowbuttons to switch between characters
		if(GUI.Button (new Rect (50,20,20,20), "<")){
			// Going below 0 here is pulled back to 0 by the clamp that follows.
			activeCharacterIndex--;
		}
		if(GUI.Button (new Rect (180,20,20,20), ">")){
			// Going past the last record is likewise pulled back to Count - 1 by the clamp.
			activeCharacterIndex++;
		}
		//clamp the count
		activeCharacterIndex = Mathf.Clamp(activeCharacterIndex, 0, CharacterStatCollection.GetCharacterStatCollection().StatCollection.Count-1);
		
		//at the moment commands to change between gui
		if (CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex].GetType() == typeof(KingStats)){
			#region King
			//Name
			GUI.Label(new Rect(80,  20, 90, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).name);		
			//attackDamage
			GUI.Label(new Rect(50,  50, 120, 20), "attackDamageStat");
			// The field shows the record's current value on every frame, and the text the user
			// types comes back as the return value. That text is kept only if it parses.
			string attackDamageInput = GUI.TextField(new Rect(180, 50, 30, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat.ToString());
			int num;
			// Only text that parses as an int is stored; it is then parsed again for the
			// assignment, with the same result. Empty text or a lone minus sign fails to parse, so
			// the record keeps its old value and the field shows that value again on the next
			// frame.
			if (int.TryParse(attackDamageInput, out num)){
               ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat = int.Parse(attackDamageInput);	
			}
			// Level scaling for King values is 1 at level 1 or below, plus 0.30 for each level
			// above 1. For example, level 4 gives 1 + 3 * 0.30 = 1.9, and level 2 gives 1.3.
			float multiply = 1;
			if(game.LevelNumber>1){
				multiply += ((game.LevelNumber -1) * 0.30f);
			}
			// The displayed damage comes from Character.AttackDamageCalculation using the raw stat
			// and the level multiplier. It is recomputed every frame, so it follows an edit at
			// once.
			GUI.Label(new Rect(230,  50, 60, 20),Character.AttackDamageCalculation(((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat , multiply).ToString());
			//attackSpeed
			GUI.Label(new Rect(50,  70, 120, 20), "attackSpeedStat");
			// Same edit rule as the damage row: the value is written back to the record only when
			// the text parses as an int.
			string attackSpeedInput = GUI.TextField(new Rect(180, 70, 30, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackSpeedStat.ToString());
			int num1;
			if (int.TryParse(attackSpeedInput, out num1)){
               ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackSpeedStat = int.Parse(attackSpeedInput);	
			}
			// Unlike the other rows, the result column here is fixed text and does not change when
			// attackSpeedStat is edited.
			GUI.Label(new Rect(230,  70, 60, 20), "4.0");
			//resilienceStat
			GUI.Label(new Rect(50,  90, 120, 20), "resilienceStat");
			// Resilience edits go straight into the shared KingStats record, so other readers of
			// the collection see them before save is pressed.
			string resilienceInput = GUI.TextField(new Rect(180, 90, 30, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat.ToString());
			int num2;
			if (int.TryParse(resilienceInput, out num2)){
               ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat = int.Parse(resilienceInput);	
			}
			// Resilience is shown through Character.ResilienceCalculation, which takes no level
			// multiplier.
			GUI.Label(new Rect(230,  90, 60, 20),Character.ResilienceCalculation(((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat).ToString());
			//walkSpeedStat
			GUI.Label(new Rect(50,  110, 120, 20), "walkSpeedStat");
			string walkSpeedInput = GUI.TextField(new Rect(180, 110, 30, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat.ToString());
			int num3;
			if (int.TryParse(walkSpeedInput, out num3)){
               ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat = int.Parse(walkSpeedInput);	
			}
			// Walk speed likewise passes only the raw stat to its calculation, so the level does
			// not affect it.
			GUI.Label(new Rect(230,  110, 60, 20),Character.WalkSpeedCalculation(((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat).ToString());
			//hitpointsStat
			GUI.Label(new Rect(50,  130, 120, 20), "hitpoints");
			string hitpointsInput = GUI.TextField(new Rect(180, 130, 30, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).hitpointsStat.ToString());
			int num4;
			if (int.TryParse(hitpointsInput, out num4)){
               ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).hitpointsStat = int.Parse(hitpointsInput);	
			}
			// Hit points use King's own calculation together with the same level multiplier as
			// attack damage. For example, at level 4 the calculation receives 1.9.
			GUI.Label(new Rect(230,  130, 60, 20),King.HitPointsCalculation(((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).hitpointsStat, multiply).ToString());
			//armorStat
			GUI.Label(new Rect(50,  150, 120, 20), "armor");
			string armorInput = GUI.TextField(new Rect(180, 150, 30, 20), ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).armorStat.ToString());
			int num5;
			if (int.TryParse(armorInput, out num5)){
               ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).armorStat = int.Parse(armorInput);	
			}
			// Armor is computed by King.ArmorCalculation without any level scaling.
			GUI.Label(new Rect(230,  150, 60, 20),King.ArmorCalculation(((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).armorStat).ToString());
			#endregion
		}
		// This is a separate if rather than else-if, but exact GetType comparisons mean at most
		// one of the three blocks matches a record. A record of any other type, including a
		// subclass of these three, gets no stat rows, only the name-free window with the arrows
		// and the save button.
		if (CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex].GetType() == typeof(HeroStats)){
			#region Hero
			//Name
			GUI.Label(new Rect(80,  20, 90, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).name);		
			//attackDamage
			GUI.Label(new Rect(50,  50, 120, 20), "attackDamageStat");
			// The Hero layout reuses the King row positions but inserts range at y 90, so every
			// later row sits 20 pixels lower than in the King block.
			string attackDamageInput = GUI.TextField(new Rect(180, 50, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat.ToString());
			int num;
			if (int.TryParse(attackDamageInput, out num)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat = int.Parse(attackDamageInput);	
			}
			// Hero damage passes a fixed multiplier of 1, so unlike King and the enemies, the
			// displayed value does not grow with game.LevelNumber.
			GUI.Label(new Rect(230,  50, 60, 20),Hero.AttackDamageCalculation(((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat , 1).ToString());
			//attackSpeed
			GUI.Label(new Rect(50,  70, 120, 20), "attackSpeedStat");
			string attackSpeedInput = GUI.TextField(new Rect(180, 70, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackSpeedStat.ToString());
			int num1;
			if (int.TryParse(attackSpeedInput, out num1)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackSpeedStat = int.Parse(attackSpeedInput);	
			}
			// Heroes get a computed attack speed through Character.AttackSpeedCalculation, while
			// the King block shows fixed text in this column.
			GUI.Label(new Rect(230,  70, 60, 20),Character.AttackSpeedCalculation(((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackSpeedStat).ToString());
			//range
			GUI.Label(new Rect(50,  90, 120, 20), "rangeStat");
			// Static scale note drawn beside the range row. It is not tied to the entered value
			// and is drawn before the field on the same line.
			GUI.Label(new Rect(250,  90, 150, 20), "10=64px=1Tile");
			// Range is a hero-only row in the hero set; the King block has no range row.
			string rangeInput = GUI.TextField(new Rect(180, 90, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).rangeStat.ToString());
			int num2;
			if (int.TryParse(rangeInput, out num2)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).rangeStat = int.Parse(rangeInput);	
			}
			// The range result goes through Character.RangeCalc with the raw stat only.
			GUI.Label(new Rect(230,  90, 60, 20),Character.RangeCalc(((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).rangeStat).ToString());
			//resilienceStat
			GUI.Label(new Rect(50,  110, 120, 20), "resilienceStat");
			string resilienceInput = GUI.TextField(new Rect(180, 110, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat.ToString());
			int num3;
			if (int.TryParse(resilienceInput, out num3)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat = int.Parse(resilienceInput);	
			}
			// Resilience result uses the same Character.ResilienceCalculation as the King and
			// enemy blocks.
			GUI.Label(new Rect(230,  110, 60, 20),Character.ResilienceCalculation(((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat).ToString());
			//walkSpeedStat
			GUI.Label(new Rect(50,  130, 120, 20), "walkSpeedStat");
			string walkSpeedInput = GUI.TextField(new Rect(180, 130, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat.ToString());
			int num4;
			if (int.TryParse(walkSpeedInput, out num4)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat = int.Parse(walkSpeedInput);	
			}
			GUI.Label(new Rect(230,  130, 60, 20),Character.WalkSpeedCalculation(((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat).ToString());
			//criticalChanceStat
			GUI.Label(new Rect(50,  150, 120, 20), "criticalChanceStat");
			string criticalChanceInput = GUI.TextField(new Rect(180, 150, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).criticalChanceStat.ToString());
			int num5;
			if (int.TryParse(criticalChanceInput, out num5)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).criticalChanceStat = int.Parse(criticalChanceInput);	
			}
			// The critical chance result uses Hero.CriticalCalculation on the raw stat.
			GUI.Label(new Rect(230,  150, 60, 20),Hero.CriticalCalculation(((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).criticalChanceStat).ToString());			
			//specialStat
			GUI.Label(new Rect(50,  170, 120, 20), "specialStat");
			// specialStat is editable but has no result column. On save it is copied into a
			// different property per hero (RockOutStat, CorrosiveSpitStat, LootCrazyStat,
			// TelekinesisStat), and the Amy and Crazy branches do not copy it at all.
			string specialInput = GUI.TextField(new Rect(180, 170, 30, 20), ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).specialStat.ToString());
			int num6;
			if (int.TryParse(specialInput, out num6)){
               ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).specialStat = int.Parse(specialInput);	
			}
			#endregion
		}
		// The Enemy layout has rows for range and priority but no attackSpeedStat field, even
		// though UpdateEnemyStats still copies attackSpeedStat from the record on save.
		if(CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex].GetType() == typeof(EnemyStats)){
			#region Enemy
			//Name
			GUI.Label(new Rect(80,  20, 100, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).name);
			
			// Enemy scaling grows much more slowly than King's, adding 0.05 per level above 1. For
			// example, level 4 gives 1 + 3 * 0.05 = 1.15, and level 1 or below gives 1.
			float multiply = 1;
			if(game.LevelNumber>1){
				multiply += ((game.LevelNumber -1) * 0.05f);
			}
			//attackDamage
			GUI.Label(new Rect(50,  50, 120, 20), "attackDamageStat");
			// Same parse-then-store rule as the other rows: text that is not an integer leaves
			// attackDamageStat unchanged.
			string attackDamageInput = GUI.TextField(new Rect(180, 50, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat.ToString());
			int num;
			if (int.TryParse(attackDamageInput, out num)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat = int.Parse(attackDamageInput);	
			}
			// Enemy damage is shown with the enemy multiplier, not King's larger one.
			GUI.Label(new Rect(230,  50, 60, 20),Character.AttackDamageCalculation(((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).attackDamageStat , multiply).ToString());
			//resilienceStat
			GUI.Label(new Rect(50,  90, 120, 20), "resilienceStat");
			// Rows continue at y 90 after damage, so y 70 stays empty in this layout.
			string resilienceInput = GUI.TextField(new Rect(180, 90, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat.ToString());
			int num2;
			if (int.TryParse(resilienceInput, out num2)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat = int.Parse(resilienceInput);	
			}
			// Resilience result, unscaled, as in the other blocks.
			GUI.Label(new Rect(230,  90, 60, 20),Character.ResilienceCalculation(((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).resilienceStat).ToString());
			//walkSpeedStat
			GUI.Label(new Rect(50,  110, 120, 20), "walkSpeedStat");
			string walkSpeedInput = GUI.TextField(new Rect(180, 110, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat.ToString());
			int num3;
			if (int.TryParse(walkSpeedInput, out num3)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat = int.Parse(walkSpeedInput);	
			}
			// Walk speed result takes only the raw stat.
			GUI.Label(new Rect(230,  110, 60, 20),Character.WalkSpeedCalculation(((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).walkSpeedStat).ToString());
			//hitpointsStat
			GUI.Label(new Rect(50,  130, 120, 20), "hitpoints");
			string hitpointsInput = GUI.TextField(new Rect(180, 130, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).hitpointsStat.ToString());
			int num4;
			if (int.TryParse(hitpointsInput, out num4)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).hitpointsStat = int.Parse(hitpointsInput);	
			}
			// Enemy hit points use Enemy.HitPointsCalculation with the enemy multiplier, so a
			// level change moves this value but not armor or walk speed.
			GUI.Label(new Rect(230,  130, 60, 20),Enemy.HitPointsCalculation(((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).hitpointsStat,multiply).ToString());
			//armorStat
			GUI.Label(new Rect(50,  150, 120, 20), "armor");
			string armorInput = GUI.TextField(new Rect(180, 150, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).armorStat.ToString());
			int num5;
			if (int.TryParse(armorInput, out num5)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).armorStat = int.Parse(armorInput);	
			}
			// The armor result is computed with King.ArmorCalculation, the same method used in the
			// King block.
			GUI.Label(new Rect(230,  150, 60, 20),King.ArmorCalculation(((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).armorStat).ToString());
			//rangeStat
			GUI.Label(new Rect(50,  170, 120, 20), "rangeStat");
			// Range for enemies is placed at y 170, below armor, and uses the same
			// parse-then-store rule.
			string rangeInput = GUI.TextField(new Rect(180, 170, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).rangeStat.ToString());
			int num6;
			if (int.TryParse(rangeInput, out num6)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).rangeStat = int.Parse(rangeInput);	
			}
			// The range result uses Enemy.RangeCalc, not the Character.RangeCalc used for heroes.
			GUI.Label(new Rect(230,  170, 60, 20),Enemy.RangeCalc(((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).rangeStat).ToString());
			//priorityStat
			GUI.Label(new Rect(50,  190, 120, 20), "priorityStat");
			string priorityInput = GUI.TextField(new Rect(180, 190, 30, 20), ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).priorityStat.ToString());
			int num7;
			if (int.TryParse(priorityInput, out num7)){
               ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).priorityStat = int.Parse(priorityInput);	
			}
			// Priority has no calculation; the raw stat is echoed in the result column.
			GUI.Label(new Rect(230,  190, 60, 20),((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[activeCharacterIndex]).priorityStat.ToString());
								
			#endregion
		}
		//save button
		if(GUI.Button(new Rect(50, 250, 40, 20), "save")){
			// Order matters: live characters get the edited values first, then the collection
			// saves its records. Values typed without pressing save stay only in the records and
			// are not pushed to characters by this class.
			UpdateStatsInCharacters();
			// SaveStats persists whatever the records hold now, including edits to records that
			// the copy loop does not read.
			CharacterStatCollection.GetCharacterStatCollection().SaveStats();
		}
		//hide text
		GUI.Label(new Rect(50,  280, 100, 20), "'S' to close");
	}

	/// <summary>
	/// Copies stats from collection records into every character in game.Characters. The mapping
	/// from character type to record index is fixed: 0 is King, 1 to 6 are the six heroes, 7 to 12
	/// are regular enemies and 19 to 25 are bosses; indices 13 to 18 are not read here. Each cast
	/// assumes the record at that index has the expected stats type, otherwise it throws
	/// InvalidCastException.
	/// </summary>
	private void UpdateStatsInCharacters (){
		
		// Type tests use exact GetType equality, so a character whose runtime type is only a
		// subclass of a listed type matches no branch and keeps its current values.
		for (int i = 0; i < game.Characters.Count; i++) {
			// King receives six stats from record 0, which must be a KingStats, regardless of
			// which record is shown in the window.
			if(game.Characters[i].GetType() == typeof(King)){
				((King)game.Characters[i]).AttackDamageStat = ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0]).attackDamageStat;
				((King)game.Characters[i]).AttackSpeedStat = ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0]).attackSpeedStat;
				((King)game.Characters[i]).ResilienceStat = ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0]).resilienceStat;
				((King)game.Characters[i]).WalkSpeedStat = ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0]).walkSpeedStat;
				((King)game.Characters[i]).HitPointsStat = ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0]).hitpointsStat;
				((King)game.Characters[i]).ArmorStat = ((KingStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[0]).armorStat;
			}
			else if(game.Characters[i].GetType() == typeof(Amy)){
				((Amy)game.Characters[i]).AttackDamageStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[1]).attackDamageStat;
				((Amy)game.Characters[i]).AttackSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[1]).attackSpeedStat;
				((Amy)game.Characters[i]).RangeStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[1]).rangeStat;
				((Amy)game.Characters[i]).ResilienceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[1]).resilienceStat;
				((Amy)game.Characters[i]).WalkSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[1]).walkSpeedStat;
				((Amy)game.Characters[i]).CriticalChanceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[1]).criticalChanceStat;
			}
			else if(game.Characters[i].GetType() == typeof(Keith)){
				((Keith)game.Characters[i]).AttackDamageStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).attackDamageStat;
				((Keith)game.Characters[i]).AttackSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).attackSpeedStat;
				((Keith)game.Characters[i]).RangeStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).rangeStat;
				((Keith)game.Characters[i]).ResilienceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).resilienceStat;
				((Keith)game.Characters[i]).WalkSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).walkSpeedStat;
				((Keith)game.Characters[i]).CriticalChanceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).criticalChanceStat;
				((Keith)game.Characters[i]).RockOutStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[2]).specialStat;
			}
			else if(game.Characters[i].GetType() == typeof(Carl)){
				((Carl)game.Characters[i]).AttackDamageStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).attackDamageStat;
				((Carl)game.Characters[i]).AttackSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).attackSpeedStat;
				((Carl)game.Characters[i]).RangeStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).rangeStat;
				((Carl)game.Characters[i]).ResilienceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).resilienceStat;
				((Carl)game.Characters[i]).WalkSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).walkSpeedStat;
				((Carl)game.Characters[i]).CriticalChanceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).criticalChanceStat;
				((Carl)game.Characters[i]).CorrosiveSpitStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[3]).specialStat;
			}
			else if(game.Characters[i].GetType() == typeof(Spud)){
				((Spud)game.Characters[i]).AttackDamageStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).attackDamageStat;
				((Spud)game.Characters[i]).AttackSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).attackSpeedStat;
				((Spud)game.Characters[i]).RangeStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).rangeStat;
				((Spud)game.Characters[i]).ResilienceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).resilienceStat;
				((Spud)game.Characters[i]).WalkSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).walkSpeedStat;
				((Spud)game.Characters[i]).CriticalChanceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).criticalChanceStat;
				((Spud)game.Characters[i]).LootCrazyStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[4]).specialStat;
			}
			else if(game.Characters[i].GetType() == typeof(Crazy)){
				((Crazy)game.Characters[i]).AttackDamageStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[5]).attackDamageStat;
				((Crazy)game.Characters[i]).AttackSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[5]).attackSpeedStat;
				((Crazy)game.Characters[i]).RangeStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[5]).rangeStat;
				((Crazy)game.Characters[i]).ResilienceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[5]).resilienceStat;
				((Crazy)game.Characters[i]).WalkSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[5]).walkSpeedStat;
				((Crazy)game.Characters[i]).CriticalChanceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[5]).criticalChanceStat;
			}
			else if(game.Characters[i].GetType() == typeof(Godfrey)){
				((Godfrey)game.Characters[i]).AttackDamageStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).attackDamageStat;
				((Godfrey)game.Characters[i]).AttackSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).attackSpeedStat;
				((Godfrey)game.Characters[i]).RangeStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).rangeStat;
				((Godfrey)game.Characters[i]).ResilienceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).resilienceStat;
				((Godfrey)game.Characters[i]).WalkSpeedStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).walkSpeedStat;
				((Godfrey)game.Characters[i]).CriticalChanceStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).criticalChanceStat;
				((Godfrey)game.Characters[i]).TelekinesisStat = ((HeroStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[6]).specialStat;
			}
			else if(game.Characters[i].GetType() == typeof(CommonSkeleton)){
				// Regular enemies share one copy routine; the second argument is the record index
				// in StatCollection for that enemy type.
				UpdateEnemyStats(i,7,game);
			}
			else if(game.Characters[i].GetType() == typeof(BomberSkeleton)){
				UpdateEnemyStats(i,8,game);
			}
			else if(game.Characters[i].GetType() == typeof(MageSkeleton)){
				UpdateEnemyStats(i,9,game);
			}
			else if(game.Characters[i].GetType() == typeof(CommonZombie)){
				UpdateEnemyStats(i,10,game);
			}
			else if(game.Characters[i].GetType() == typeof(BomberZombie)){
				UpdateEnemyStats(i,11,game);
			}
			else if(game.Characters[i].GetType() == typeof(Blob)){
				UpdateEnemyStats(i,12,game);
			}
			//boss
			else if(game.Characters[i].GetType() == typeof(MegaBlob)){
				// Bosses map to records 19 onward. Adding a new enemy type means adding a branch
				// here and a record at a matching index.
				UpdateEnemyStats(i,19,game);
			}
			else if(game.Characters[i].GetType() == typeof(Dragon)){
				// Like the other boss branches, Dragon uses the shared enemy copy with its own
				// fixed index.
				UpdateEnemyStats(i,20,game);			
			}
			else if(game.Characters[i].GetType() == typeof(GiantGiant)){
				UpdateEnemyStats(i,21,game);			
			}
			else if(game.Characters[i].GetType() == typeof(LordAntagonist)){
				UpdateEnemyStats(i,22,game);			
			}
			else if(game.Characters[i].GetType() == typeof(Cyclops)){
				UpdateEnemyStats(i,23,game);			
			}
			else if(game.Characters[i].GetType() == typeof(SkeletonClown)){
				UpdateEnemyStats(i,24,game);			
			}
			else if(game.Characters[i].GetType() == typeof(ArmoredSkeleton)){
				// The last mapped index is 25, so the collection needs at least 26 records
				// whenever an ArmoredSkeleton is present.
				UpdateEnemyStats(i,25,game);			
			}
		}
	}
	/// <summary>
	/// Copies eight stats from the EnemyStats record at collectionIndex into the character at
	/// charIndex, cast to Enemy. The game parameter shadows the field of the same name; every
	/// caller passes the field, so both refer to the same object. Unlike the hero branches, hit
	/// points, armor and priority are copied too, along with attack speed, which has no edit row in
	/// the window.
	/// </summary>
	private void UpdateEnemyStats(int charIndex, int collectionIndex, Game game){
		((Enemy)game.Characters[charIndex]).AttackDamageStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).attackDamageStat;
		((Enemy)game.Characters[charIndex]).AttackSpeedStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).attackSpeedStat;
		((Enemy)game.Characters[charIndex]).RangeStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).rangeStat;
		((Enemy)game.Characters[charIndex]).ResilienceStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).resilienceStat;
		((Enemy)game.Characters[charIndex]).HitPointsStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).hitpointsStat;
		((Enemy)game.Characters[charIndex]).WalkSpeedStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).walkSpeedStat;
		((Enemy)game.Characters[charIndex]).ArmorStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).armorStat;
		((Enemy)game.Characters[charIndex]).PriorityStat = ((EnemyStats)CharacterStatCollection.GetCharacterStatCollection().StatCollection[collectionIndex]).priorityStat;
	}
}
