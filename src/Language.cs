/*
 * Holds the game's player-facing text as public static string fields, each given English text by
 * its initializer: menus, the shop, tutorials, character abilities, skills and unit shouts. On
 * first use of the class the runtime runs those initializers and then the static constructor. The
 * constructor calls UpdateLanguage, which reads Settings.LANGUAGE_TYPE and runs InitKorean,
 * InitJapanese or InitChinese, or nothing for any other value. Each Init method writes over the
 * same fields, so what a caller reads is whatever the last assignment left there. The fields are
 * writable shared state with no lock and no change notification, so text a caller has already
 * taken out keeps its old value.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every member is static and there are no instance fields, so the type serves only as a named
/// holder of global strings. It declares an explicit static constructor, so C# runs its
/// initialization at the first access to a static member or the first instance creation, and not at
/// an earlier point the runtime picks. The language choice is therefore read from Settings at that
/// moment, not when the program starts.
/// </summary>
public class Language{
	
	/// <summary>
	/// Credit role labels CRED1 to CRED5. Like every field below, each has an English initializer
	/// and a matching assignment in each of the three Init methods. A new text field needs both, or
	/// it shows its initializer text under every language setting.
	/// </summary>
	public static string CRED1 = "Production";
	public static string CRED2 = "Programming";
	public static string CRED3 = "Game Design";
	public static string CRED4 = "Art";
	public static string CRED5 = "Producer";
	//Levelmanager lvl 4
	public static string WAVE_NUMBER = "WAVE";
	/// <summary>
	/// Only the words themselves are stored. No string in this class holds a format placeholder
	/// such as {0}, so any wave number, countdown, count or time shown with these labels must be
	/// joined to them or laid out next to them by the caller.
	/// </summary>
	public static string STARTS_IN = "START IN";
	/// <summary>
	/// Short captions grouped under the level manager comment above. Each Init method reassigns all
	/// six with the same punctuation, so RESUME keeps its exclamation mark and RESTART has none in
	/// every set.
	/// </summary>
	public static string BACKBTN = "Back";
	public static string SKILLSBTN = "Skills";
	public static string STATS = "Stats";
	public static string RESUME = "Resume!";
	public static string RESTART = "Restart";
	public static string QUIT = "Quit to map";
	//HudWmap lvl 5
	public static string CAMPAIGN = "Campaign";
	public static string PROFILES = "Profiles";
	public static string OPTIONS = "Options";
	/// <summary>
	/// SIEGEMODE holds "Siege Mode", but the same words also appear as literal text inside
	/// CASTLEUNLOCK2, HARDTIME2 and WMAPMSG_4. Changing this field does not change those strings;
	/// each has to be edited on its own.
	/// </summary>
	public static string SIEGEMODE = "Siege Mode";
	/// <summary>
	/// SHOP_BTN, SHOPBTN and SHOPTAB all hold "Shop" but are three separate fields. Changing one in
	/// a language block leaves the other two untouched, and each caller sees only the field name it
	/// was written against.
	/// </summary>
	public static string SHOP_BTN = "Shop";
	//lvl 6 hudInGame
	public static string MENU = "Menu";
	//hudInGame lvl 6 + 7
	public static string BONUSSPEED = "Speed";
	/// <summary>
	/// These bonus labels are stored without a trailing colon, whereas DAMAGE, WALKSPEED and RANGE
	/// further down carry one. BONUSDAMAGE is "Damage" and DAMAGE is "Damage:", so the two groups
	/// are not interchangeable even where the words match.
	/// </summary>
	public static string BONUSDAMAGE = "Damage";
	public static string BONUSRANGE = "Range";
	public static string WALLBMODE = "Wallbuilding mode";
	public static string TAPCONTINUE = "Continue...";
	/// <summary>
	/// GETMOREORBS, FREEORBS and GETMORE use similar wording in different places and differ in
	/// capitalisation ("Get Free Orbs" against "FREE orbs"). Each is set independently in every
	/// block, so aligning them means editing all of them.
	/// </summary>
	public static string GETMOREORBS = "Get Free Orbs";
	//Options lvl 8
	public static string OPTIONS_COMICS = "Comics";
	public static string OPTIONS_MUSIC = "Music";
	public static string OPTIONS_SFX = "Sound Effects";
	public static string OPTIONS_CREDITS = "Credits";
	/// <summary>
	/// OPTIONS_OFF and OPTIONS_ON are assigned next to each other in every Init method. A display
	/// that chooses one of them by a flag therefore always gets both words from the same set.
	/// </summary>
	public static string OPTIONS_OFF = "Off!";
	public static string OPTIONS_ON = "On!";
	
	//Stats lvl 10 + skills 12
	public static string DAMAGE = "Damage:";
	/// <summary>
	/// The stat labels end in a colon with nothing after it, so any value shown with them comes
	/// from the caller. The same five names are reassigned in each Init method in the same order.
	/// </summary>
	public static string WALKSPEED = "Walk Speed:";
	public static string RANGE = "Range:";
	public static string SPECIAL = "Special:";
	public static string DPS = "DPS:";

	//Profiles lvl 11
	public static string SELECTPROFILE = "Select a profile!";
	/// <summary>
	/// REALLYDELETE, DELETEYES and DELETENO form one confirmation prompt with its two answers. The
	/// answers are separate fields from OPTIONS_ON and OPTIONS_OFF, even though all four are single
	/// words ending in an exclamation mark.
	/// </summary>
	public static string REALLYDELETE = "Really delete?";
	public static string DELETEYES = "Yes!";
	public static string DELETENO = "No!";

	//Shop lvl 13
	public static string GETMORE = "Get more";
	public static string RESTORE = "Restore purchases";
	public static string SHOPBTN = "Shop";
	public static string SHOPTAB = "Shop";
	public static string POWERORBS = "Power orbs";
	/// <summary>
	/// IAP is stored in upper case as "BUY". The case is part of the string, and no code in this
	/// class changes it per language.
	/// </summary>
	public static string IAP = "BUY";
	public static string FREE = "Free!";
	public static string KING = "King up!";
	public static string KINGSUB = "Health upgrade";
	public static string FREEORBS = "FREE orbs";
	public static string FREEORBSOFFERS = "Check our offers";
	/// <summary>
	/// Each level pack has a title and two subtitle lines. The counts "4" and "3" are literal text,
	/// so changing the number of levels means editing the string in the initializer and in all
	/// three Init methods.
	/// </summary>
	public static string LVLPACK1 = "Level pack 1";
	public static string LVLPACK1SUB1 = "4 more levels";
	public static string LVLPACK1SUB2 = "+ secret character";
	public static string LVLPACK2 = "Level pack 2";
	public static string LVLPACK2SUB1 = "3 more levels";
	public static string LVLPACK2SUB2 = "+ TWO characters";
	/// <summary>
	/// The potion count "2" is likewise part of the literal. POTIONSUB2 is only the fragment "You
	/// have", with no number, so whatever quantity follows it is supplied outside this class.
	/// </summary>
	public static string POTION = "2 Potions!";
	public static string POTIONSUB = "Restores King HP";
	public static string POTIONSUB2 = "You have";
	/// <summary>
	/// NOADS1 and NOADS2 split one sentence, "Buy anything to remove ads!", across two fields. The
	/// first has no end punctuation and the second starts in lower case, so they read correctly
	/// only in that order.
	/// </summary>
	public static string NOADS1 = "Buy anything";
	public static string NOADS2 = "to remove ads!";
	public static string ORBS = "Orbs";
	public static string GO = "Go!";
	
	//LevelManager lvl 14
	public static string DEFAULT_PLAYER = "Player";
	public static string NEW_GAME = "New game";
	/// <summary>
	/// ENEMIES_DESTR, TIME, ORBSFOUND and BONUSORBS end in a colon, like the stat labels. Any count
	/// or time placed after them comes from the caller.
	/// </summary>
	public static string ENEMIES_DESTR = "Enemies destroyed:";
	/// <summary>
	/// CASTLEUNLOCK1 to CASTLEUNLOCK3 make one three-line message. The first ends mid-sentence and
	/// reads as complete only when followed by the second.
	/// </summary>
	public static string CASTLEUNLOCK1 = "This castle is now";
	public static string CASTLEUNLOCK2 = "unlocked for Siege Mode!";
	public static string CASTLEUNLOCK3 = "Go check it out!";
	public static string TIME = "Time:";
	
	
	/// <summary>
	/// HARDTIME1 to HARDTIME4 are consecutive lines of one hint. HARDTIME2 ends with a comma and
	/// HARDTIME3 has no end punctuation, so the lines form the sentence only in the order 1, 2, 3,
	/// 4.
	/// </summary>
	public static string HARDTIME1 = "Having a hard time?";
	public static string HARDTIME2 = "Then play some Siege Mode,";
	public static string HARDTIME3 = "collect or buy Power Orbs";
	public static string HARDTIME4 = "and upgrade your characters!";
	
	public static string ORBSFOUND = "Orbs found:";
	public static string BONUSORBS = "Bonus Orbs:";
	
	public static string CCDESC = "A challenging physics game.";
	
	/// <summary>
	/// FLC fields are numbered from 1, unlike the shout fields further down, which start at 0.
	/// FLC_1 to FLC_11 are the only FLC fields the Init methods reassign.
	/// </summary>
	public static string FLC_1 = "Here we go.";
	public static string FLC_2 = "Whoa!";
	public static string FLC_3 = "Woop!";
	public static string FLC_4 = "Other side!";
	public static string FLC_5 = "Glibble!";
	public static string FLC_6 = "Blobs!";
	public static string FLC_7 = "Meep!";
	public static string FLC_8 = "Aaah!";
	public static string FLC_9 = "We are powerful now!";
	public static string FLC_10 = "He's cheating!";//hotspur
	public static string FLC_11 = "Fireballs are NOT fair!";//hotspur

	/// <summary>
	/// FLC_12 to FLC_26 have no assignment in InitKorean, InitJapanese or InitChinese, so they keep
	/// this English initializer text under every LanguageType. Giving them another language means
	/// adding fifteen assignments to each Init method.
	/// </summary>
	public static string FLC_12 = "Nice job, boss!";//end of level 2-3
	public static string FLC_13 = "He's healed himself!";//end of level 2-3
	public static string FLC_14 = "That is NOT fair!";//end of level 2-3
	public static string FLC_15 = "Blast him, guys!";//end of level 2-3
	public static string FLC_16 = "We are invincible!";//end of level 2-3
	public static string FLC_17 = "King, heal again!";//end of level 2-3
	public static string FLC_18 = "I am refreshed!";//end of level 2-3
	public static string FLC_19 = "You CAN heal me!";//end of level 2-3
	public static string FLC_20 = "This means... we have the power?";//end of level 2-3
	public static string FLC_21 = "Of course we have the power!";//end of level 2-3
	public static string FLC_22 = "We deserve to win!";//end of level 2-3
	public static string FLC_23 = "Aah! He hit me again!";//end of level 2-3
	public static string FLC_24 = "No worries! Just heal again!";//end of level 2-3
	public static string FLC_25 = "Walk into them.";//wallbuilding tutorial
	public static string FLC_26 = "Bring 'em on!";//end of level 2-3
	//character selection lvl 14
	public static string ABIL_NAME_KEITH = "Critical hit!";
	/// <summary>
	/// Each character has one ability name. Keith, Amy and Carlos each have a single description
	/// field, while Godfrey, Crazy and Pato split theirs over fields suffixed 1 and 2, so the full
	/// text for those three spans two fields.
	/// </summary>
	public static string ABIL_DESC_KEITH = "Keith's guitar is a volatile instrument. The roiling chords can hit an enemy critically for extra damage.";
	public static string ABIL_NAME_AMY = "Slow down!";
	public static string ABIL_DESC_AMY = "Amy's bow, although cheap and plastic, can slow the enemy down with each hit.";
	public static string ABIL_NAME_GODFREY = "Impact!";
	public static string ABIL_DESC_GODFREY1 = "Godfrey's magical blades crush his enemies with great force.";
	public static string ABIL_DESC_GODFREY2 = "After some training, he will be able to hit several enemies at once.";
	public static string ABIL_NAME_CRAZY = "Bananas have a peel!";
	public static string ABIL_DESC_CRAZY1 = "Crazy's bananas don't always fully explode on impact.";
	public static string ABIL_DESC_CRAZY2 = "With luck, a banana can leave a slippery peel behind.";
	public static string ABIL_NAME_PATO = "Loot craze!";
	/// <summary>
	/// ABIL_DESC_PATO1 ends with a comma mid-sentence and reads as complete only with
	/// ABIL_DESC_PATO2 after it.
	/// </summary>
	public static string ABIL_DESC_PATO1 = "Pato's greed motivates him in battle. When the king picks up treasure,";
	public static string ABIL_DESC_PATO2 = "Pato feels inspired enough to fire more damaging shots at the enemy.";
	public static string ABIL_NAME_CARLOS = "Corrosive!";
	public static string ABIL_DESC_CARLOS = "Carlos' spittle can become quite corrosive, provided he's had the right beans for lunch.";
	/// <summary>
	/// SKILL_ATTR_1 to SKILL_ATTR_7 are numbered from 1. SKILL_ATTR_1 and SKILL_ATTR_6 repeat the
	/// words of BONUSDAMAGE and BONUSRANGE, without the colon the stat labels carry, but they
	/// remain separate fields.
	/// </summary>
	public static string SKILL_ATTR_1 = "Damage";
	public static string SKILL_ATTR_2 = "MaxDamage";
	public static string SKILL_ATTR_3 = "Cooldown";
	public static string SKILL_ATTR_4 = "Duration";
	public static string SKILL_ATTR_5 = "Speed bonus";
	public static string SKILL_ATTR_6 = "Range";
	public static string SKILL_ATTR_7 = "Morale bonus";
	/// <summary>
	/// Skill fields come in pairs numbered 1 and 2 for each of six characters, with a NAME and a
	/// DESC field for each, 24 fields in all. Godfrey's skill fields use GODF while his ability
	/// fields use GODFREY, so a search by one spelling finds only part of his text.
	/// </summary>
	public static string SKILL_NAME_KEITH1 = "Rolling Stone!";
	public static string SKILL_NAME_KEITH2 = "Crush Armor!";
	public static string SKILL_DESC_KEITH1 = "Keith calls a giant boulder to roll over the enemy. Tilt-controlled!";
	public static string SKILL_DESC_KEITH2 = "Keith calls a hail of stones to crush the armor of all enemies in range.";
	public static string SKILL_NAME_AMY1 = "Teleport!";
	public static string SKILL_NAME_AMY2 = "Nuclear Arrow!";
	public static string SKILL_DESC_AMY1 = "Amy can transport herself to another place. But only on the walls.";
	public static string SKILL_DESC_AMY2 = "Amy fires a nuclear arrow, capable of laying waste to entire armies. Place of impact is tilt-controlled!";
	public static string SKILL_NAME_GODF1 = "Healing!";
	public static string SKILL_NAME_GODF2 = "Badger Storm!";
	public static string SKILL_DESC_GODF1 = "Godfrey recites a little speech especially for the king, healing him.";
	public static string SKILL_DESC_GODF2 = "Godfrey calls one of the magical forest creatures and hurls it at the enemy, slowing them ";
	public static string SKILL_NAME_CRAZY1 = "Frenzy!";
	public static string SKILL_NAME_CRAZY2 = "Shockwave!";
	public static string SKILL_DESC_CRAZY1 = "Crazy enters a simian rage, increasing his speed for a while.";
	public static string SKILL_DESC_CRAZY2 = "Crazy stomps his chest and lets out a stunning howl.";
	public static string SKILL_NAME_PATO1 = "Screech!";
	public static string SKILL_NAME_PATO2 = "Power Shot!";
	public static string SKILL_DESC_PATO1 = "Pato's owl Buho lets out a motivating screech, impoving your morale bar by quite a chunk.";
	public static string SKILL_DESC_PATO2 = "Buho knows just how to goad Pato on. With one screech, Pato will be forced to let go a massive shot!";
	public static string SKILL_NAME_CARLOS1 = "Spitstorm!";
	public static string SKILL_NAME_CARLOS2 = "Goop!";
	public static string SKILL_DESC_CARLOS1 = "Carlos lets loose the mother of all sneezes, hitting several enemies in range.";
	public static string SKILL_DESC_CARLOS2 = "Carlos can saturate an area with his glottal goop, corroding enemies within.";
	
	//sounds lvl 15
	public static string SKELSHOUT0 = "Obey!";
	/// <summary>
	/// Shout lines are numbered from 0: ten each for SKELSHOUT, ZOMBSHOUT, CLOWNSHOUT, BLOBSHOUT
	/// and GIANTSHOUT, five for DRAGONSHOUT, twelve each for KEITHSHOUT, AMYSHOUT and GODFSHOUT,
	/// seven for CRAZYSHOUT and six for KINGSHOUT, 104 fields in all. Each group is a run of
	/// separate fields rather than an array, so a caller choosing one by number must map the number
	/// to a field name itself, and a new line needs a new field.
	/// </summary>
	public static string SKELSHOUT1 = "We have a posse!";
	public static string SKELSHOUT2 = "Take no prisoners!";
	public static string SKELSHOUT3 = "Slay the lawgiver!";
	public static string SKELSHOUT4 = "Charge!";
	public static string SKELSHOUT5 = "Seek and destroy!";
	public static string SKELSHOUT6 = "It's killing time!";
	public static string SKELSHOUT7 = "Say goodnight!";
	public static string SKELSHOUT8 = "Bones!";
	public static string SKELSHOUT9 = "Feast upon his crown!";
	public static string ZOMBSHOUT0 = "Huuurgh...";
	public static string ZOMBSHOUT1 = "Lungs...";
	public static string ZOMBSHOUT2 = "Spleens...";
	public static string ZOMBSHOUT3 = "Livers...";
	public static string ZOMBSHOUT4 = "Hungry.";
	public static string ZOMBSHOUT5 = "Ears...";
	public static string ZOMBSHOUT6 = "Hearts...";
	public static string ZOMBSHOUT7 = "Eyes...";
	public static string ZOMBSHOUT8 = "Toenails...";
	public static string ZOMBSHOUT9 = "Bladders...";
	public static string CLOWNSHOUT0 = "Muahahaha!";
	public static string CLOWNSHOUT1 = "Prepare to laugh!";
	public static string CLOWNSHOUT2 = "Send in the us!";
	public static string CLOWNSHOUT3 = "Ha ha ha ha.";
	public static string CLOWNSHOUT4 = "Laugh or cry, time to die!";
	public static string CLOWNSHOUT5 = "We love cheese!";
	public static string CLOWNSHOUT6 = "We're dead funy.";
	public static string CLOWNSHOUT7 = "Thriller!";
	public static string CLOWNSHOUT8 = "Summer of Sam!";
	public static string CLOWNSHOUT9 = "Sardines!";
	public static string BLOBSHOUT0 = "Hisssss!";
	public static string BLOBSHOUT1 = "Gurble!";
	public static string BLOBSHOUT2 = "Brbrbrbull!";
	public static string BLOBSHOUT3 = "Glob blub.";
	public static string BLOBSHOUT4 = "Glarb!";
	public static string BLOBSHOUT5 = "Lurb lurb...";
	public static string BLOBSHOUT6 = "Blergh!";
	public static string BLOBSHOUT7 = "Blooble!";
	public static string BLOBSHOUT8 = "Blaaaaaagh.";
	public static string BLOBSHOUT9 = "Flub.";
	public static string GIANTSHOUT0 = "I AM the brute squad.";
	public static string GIANTSHOUT1 = "Out of my way.";
	public static string GIANTSHOUT2 = "Fe fi foe fum!";
	public static string GIANTSHOUT3 = "My name is not André.";
	public static string GIANTSHOUT4 = "What is that smell?";
	public static string GIANTSHOUT5 = "Moohahahahaaa!";
	public static string GIANTSHOUT6 = "Crush. Kill. Eat!";
	public static string GIANTSHOUT7 = "I smell dinner!";
	public static string GIANTSHOUT8 = "Duhhh. Derp.";
	public static string GIANTSHOUT9 = "Larks' tongues in aspic!";
	/// <summary>
	/// DRAGONSHOUT has only five fields, 0 to 4, half the size of the other enemy groups, so an
	/// index above 4 has no matching dragon field.
	/// </summary>
	public static string DRAGONSHOUT0 = "Craaw!";
	public static string DRAGONSHOUT1 = "Frooo!";
	public static string DRAGONSHOUT2 = "Doooom!";
	public static string DRAGONSHOUT3 = "Hear me roar.";
	public static string DRAGONSHOUT4 = "Waaaah!";
	/// <summary>
	/// Keith's shouts run from KEITHSHOUT0 to KEITHSHOUT11, twelve fields, the same count as the
	/// Amy and Godfrey groups that follow.
	/// </summary>
	public static string KEITHSHOUT0 = "They look easy.";
	public static string KEITHSHOUT1 = "Keep them coming.";
	public static string KEITHSHOUT2 = "Simple.";
	public static string KEITHSHOUT3 = "Ready, baby?";
	public static string KEITHSHOUT4 = "'Kay!";
	public static string KEITHSHOUT5 = "License to thrill, baby.";
	public static string KEITHSHOUT6 = "Next!";
	public static string KEITHSHOUT7 = "All in a day's work.";
	public static string KEITHSHOUT8 = "I care not.";
	public static string KEITHSHOUT9 = "Thank you! Goodnight!";
	public static string KEITHSHOUT10 = "Nothing to it.";
	public static string KEITHSHOUT11 = "Chalk up another one!";
	public static string AMYSHOUT0 = "Eek!";
	public static string AMYSHOUT1 = "Look out!";
	public static string AMYSHOUT2 = "Disgusting!";
	public static string AMYSHOUT3 = "Be careful now.";
	public static string AMYSHOUT4 = "Yikes.";
	public static string AMYSHOUT5 = "Look out now.";
	public static string AMYSHOUT6 = "Close one.";
	public static string AMYSHOUT7 = "Are there any more?";
	public static string AMYSHOUT8 = "Everyone alright?";
	public static string AMYSHOUT9 = "Can we keep this up?";
	public static string AMYSHOUT10 = "There!";
	public static string AMYSHOUT11 = "How many more?";
	public static string GODFSHOUT0 = "By Puff.";
	public static string GODFSHOUT1 = "My word.";
	public static string GODFSHOUT2 = "Woopsie.";
	public static string GODFSHOUT3 = "Behold!";
	public static string GODFSHOUT4 = "Take aim!";
	public static string GODFSHOUT5 = "For prudence!";
	public static string GODFSHOUT6 = "Your siege was in vain!";
	public static string GODFSHOUT7 = "Bring us more!";
	public static string GODFSHOUT8 = "Exemplary execution.";
	public static string GODFSHOUT9 = "For gaiety!";
	public static string GODFSHOUT10 = "Hmmm...";
	public static string GODFSHOUT11 = "But a scratch.";
	/// <summary>
	/// CRAZYSHOUT stops at 6 and KINGSHOUT at 5. CRAZYSHOUT6 and KINGSHOUT0 both hold "Aah!", and
	/// GODFSHOUT0 and KINGSHOUT3 differ only in their final punctuation, but each is its own field
	/// and is set on its own.
	/// </summary>
	public static string CRAZYSHOUT0 = "Ook!";
	public static string CRAZYSHOUT1 = "Ha hoo!";
	public static string CRAZYSHOUT2 = "Goo!";
	public static string CRAZYSHOUT3 = "Ha ha haaa!";
	public static string CRAZYSHOUT4 = "Hoo!";
	public static string CRAZYSHOUT5 = "Eee!";
	public static string CRAZYSHOUT6 = "Aah!";
	public static string KINGSHOUT0 = "Aah!";
	public static string KINGSHOUT1 = "Oh no!";
	public static string KINGSHOUT2 = "Strewth!";
	public static string KINGSHOUT3 = "By Puff!";
	public static string KINGSHOUT4 = "Keep them away!";
	public static string KINGSHOUT5 = "Aaaaah!";
	
	//UnitControl lvl 16
	public static string FIERCELOCATION = "Select a location.";
	/// <summary>
	/// SELWALL and UNITWALL sit with FIERCELOCATION under the unit control comment. All three are
	/// reassigned together, in this order, in every Init method.
	/// </summary>
	public static string SELWALL = "Select a wall!";
	public static string UNITWALL = "Unit already standing there.";
	//tutorials lvl 16 + lvl 17
	//Level 1
	public static string TUT1_1 = "Try to protect the king.";
	/// <summary>
	/// Tutorial text is named TUTn_m, with m starting at 1. The Level 1 set has twelve lines, more
	/// than any other set: Level 5 has eight, Level 7 six, and the rest five or fewer.
	/// </summary>
	public static string TUT1_2 = "Drag Keith to move him.";
	public static string TUT1_3 = "He will fire at enemies automatically.";
	public static string TUT1_4 = "Always put Keith in the best tactical position.";
	public static string TUT1_5= "Making sure he can fire at his targets.";
	public static string TUT1_6 = "The closer he is, the more damage he can do.";
	public static string TUT1_7 = "First, select Keith by tapping him.";
	public static string TUT1_8 = "Then tap the rolling stone icon.";
	public static string TUT1_9 = "Tilt your device to roll the stone.";
	/// <summary>
	/// The initializer says "some rare Power Orbs" in the plural, but all three Init methods assign
	/// "a rare Power Orb!" in the singular. The wording shown therefore depends on whether an Init
	/// method has run; with any unmatched LanguageType the plural stays.
	/// </summary>
	public static string TUT1_10 = "The king gave you some rare Power Orbs!";
	public static string TUT1_11 = "You use Power Orbs to improve your characters.";
	public static string TUT1_12 = "Play Siege Mode, now unlocked, to win more!";

	//Level 2
	public static string TUT2_1 = "Don't forget you can also move the king.";
	public static string TUT2_2 = "Place him somewhere out of harm's way.";
	public static string TUT2_3 = "A Blob is coming.";
	public static string TUT2_4 = "It's fast but damage will slow it down.";
	public static string TUT2_5 = "Defeat it before it reaches the king!";

	//Level 3
	public static string TUT3_1 = "Amy joined the team!";
	public static string TUT3_2 = "This is the morale meter.";
	public static string TUT3_3 = "Fill it up by defeating enemies.";
	public static string TUT3_4 = "And receive powerful bonuses.";

	//Level 4
	public static string TUT4_1 = "Bloated zombies approach!";
	public static string TUT4_2 = "They explode when defeated.";
	/// <summary>
	/// TUT4_3 and TUT6_3 hold the identical text "Which will stun nearby characters." as two
	/// fields. Each begins with "Which" and continues the line before it in its own set.
	/// </summary>
	public static string TUT4_3 = "Which will stun nearby characters.";

	//Level 5
	public static string TUT5_1 = "You can now build walls using rubble.";
	/// <summary>
	/// TUT5 has eight lines, TUT5_1 to TUT5_8. TUT5_5 puts the word Close in single quotes inside a
	/// double-quoted literal, which needs no escaping in C#.
	/// </summary>
	public static string TUT5_2 = "Use the Build Walls button now.";
	public static string TUT5_3 = "Hold a finger here.";
	public static string TUT5_4 = "And drag across to fill the gap.";
	public static string TUT5_5 = "Use 'Close' to close construction mode.";
	public static string TUT5_6 = "You can now control the king.";
	public static string TUT5_7 = "And Godfrey joined your team.";
	public static string TUT5_8 = "Gather more rubble to build more walls.";

	//Level 6
	public static string TUT6_1 = "A giant is coming.";
	public static string TUT6_2 = "Angry, they stomp the ground.";
	public static string TUT6_3 = "Which will stun nearby characters.";
	
	//Level 7
	public static string TUT7_1 = "Next up is the skeleton sapper.";
	public static string TUT7_2 = "The bomb hurts...";
	public static string TUT7_3 = "Do not let him reach the king.";
	public static string TUT7_4 = "Sappers can leave their bombs behind.";
	public static string TUT7_5 = "Simply tap the bomb...";
	/// <summary>
	/// The six in TUT7_6 is written out as a word. It is plain text, and nothing in this class ties
	/// it to a timer value.
	/// </summary>
	public static string TUT7_6 = "And wait six seconds.";

	//Level 8
	public static string TUT8_1 = "Back from the dead, Puff is here.";
	public static string TUT8_2 = "Dragons can fly over walls.";

	//Level 10
	public static string TUT10_1 = "The red blob has arrived!";
	/// <summary>
	/// TUT10_2 ends with a comma and TUT10_3 starts with a capital letter, so the two are one
	/// sentence split across two fields.
	/// </summary>
	public static string TUT10_2 = "They grow reckless when near the king,";
	public static string TUT10_3 = "Making them slow and vulnerable.";

	//Level 11.1
	public static string TUT101_1 = "Crazy joined the team!";
	public static string TUT101_2 = "Use the rubble to secure the center.";

	//Level 12.1
	public static string TUT201_1 = "Pato, his owl and Carlos joined the team!";
	
	//Level 20.3
	public static string TUT203_1 = "It is time to defeat the evil at last.";
	/// <summary>
	/// TUT203_2 likewise ends in a comma and leads into TUT203_3, which ends the three-line set.
	/// </summary>
	public static string TUT203_2 = "Fire at him as much as you can,";
	public static string TUT203_3 = "But remember to still protect the king!";
	
	//Shopmanager lvl 18
	public static string SHOPERROR_1 = "Unable to connect.";
	/// <summary>
	/// SHOPERROR_1 and SHOPERROR_2 make a two-line connection message. SHOPERROR_3 and SHOPERROR_4
	/// make a two-line orb shortage message. The four are numbered 1 to 4 with no gap.
	/// </summary>
	public static string SHOPERROR_2 = "Check your internet connectivity.";
	/// <summary>
	/// The initializer reads "You do not have enough power orbs.", while every Init method assigns
	/// "You have not enough power orbs.". TUT1_10 is another field whose English wording changes
	/// once an Init method runs.
	/// </summary>
	public static string SHOPERROR_3 = "You do not have enough power orbs.";
	public static string SHOPERROR_4 = "Buy, earn or get them for FREE!";
	
	//hutwoop lvl 19
	public static string EVALTIME = "Evalution Time Over.";
	
	//wmanager lvl 23
	public static string FINISHFIRST = "Finish a campaign level first.";
	/// <summary>
	/// WMAPMSG_2 has no end punctuation and WMAPMSG_3 starts with "And", so they make one two-line
	/// sentence. WMAPMSG_4 and WMAPMSG_5 make the siege mode welcome pair.
	/// </summary>
	public static string WMAPMSG_1 = "You can now access your team's skills and stats.";
	public static string WMAPMSG_2 = "Earn Power Orbs in Siege Mode";
	public static string WMAPMSG_3 = "And spend them to upgrade your characters!";
	public static string WMAPMSG_4 ="Welcome to Siege Mode.";
	public static string WMAPMSG_5 = "The longer you survive, the more Orbs you'll receive.";
	/// <summary>
	/// The embedded \n splits the text into two lines. Traced: the first line is "You have
	/// completed the free levels. " with a trailing space, and the second is " A new level pack is
	/// available in the shop." with a leading space. WMAPMSG_7 splits the same way.
	/// </summary>
	public static string WMAPMSG_6 = "You have completed the free levels. \n A new level pack is available in the shop.";
	public static string WMAPMSG_7 = "You have completed the campaign. \n Continue in siegemode.";
	
	//levelmanager lvl 25
	public static string GAMEOVER = "Game over";

	/// <summary>
	/// KIDDING is the last field declared. It is also the last one each Init method assigns, after
	/// GAMEOVER.
	/// </summary>
	public static string KIDDING = "We are just kidding.";
	
	/// <summary>
	/// Runs after every field initializer above has stored its English text, so UpdateLanguage
	/// starts from those values on first use. C# runs it once, even if several threads touch the
	/// class at the same time. If reading Settings.LANGUAGE_TYPE or an Init method throws here, the
	/// runtime raises TypeInitializationException, and every later access to Language fails the
	/// same way.
	/// </summary>
	static Language()
	{
		// Any static member access triggers this constructor, so the first outside call to
		// Language.UpdateLanguage runs the method twice: once inside this constructor and once for
		// the caller. The selected Init method writes the same values both times.
		UpdateLanguage();
	}
	
	/// <summary>
	/// Tests Settings.LANGUAGE_TYPE against Korean, then Japanese, then Chinese, and stops at the
	/// first match. Any other value runs no code, so every field keeps the value it holds at that
	/// moment. For example, after InitKorean has run, a later call with a type matching none of the
	/// three leaves SHOPERROR_3 as "You have not enough power orbs.", because nothing here reruns
	/// the initializers.
	/// </summary>
	public static void UpdateLanguage()
	{
	  // The setting is read fresh on every call, so a call made after the setting changes applies
	  // the newly selected set. Strings callers have already copied out are unaffected, since
	  // reassigning a field does not alter an existing string.
	  if (Settings.LANGUAGE_TYPE == Settings.LanguageType.Korean) //Korean
	    InitKorean();
	  else if (Settings.LANGUAGE_TYPE == Settings.LanguageType.Japanese) //Japanese
	    InitJapanese();
	  else if (Settings.LANGUAGE_TYPE == Settings.LanguageType.Chinese) //Chinese
	    InitChinese();
	}	
	
  /// <summary>
  /// Public, so it can be called directly without going through UpdateLanguage; a direct call
  /// applies this set whatever Settings.LANGUAGE_TYPE holds. It assigns the fields in the same
  /// order as their declarations, and the values are English text matching the initializers except
  /// for TUT1_10 and SHOPERROR_3. It does not assign FLC_12 to FLC_26.
  /// </summary>
  public static void InitKorean()
  {
  	//Levelmanager lvl 4
  	CRED1 = "Production";
  	// Only the statements inside this method run when Korean is selected. Any field it leaves out
  	// keeps the value set by the initializers or by an earlier Init call.
  	CRED2 = "Programming";
  	CRED3 = "Game Design";
  	CRED4 = "Art";
  	CRED5 = "Producer";
  	WAVE_NUMBER = "WAVE";
  	STARTS_IN = "START IN";
  	BACKBTN = "Back";
  	SKILLSBTN = "Skills";
  	STATS = "Stats";
  	RESUME = "Resume!";
  	RESTART = "Restart";
  	QUIT = "Quit to map";
  	//HudWmap lvl 5
  	CAMPAIGN = "Campaign";
  	PROFILES = "Profiles";
	OPTIONS = "Options";
	SIEGEMODE = "Siege Mode";
	SHOP_BTN = "Shop";
	//lvl 6 hudInGame
	MENU = "Menu";
	//hudInGame lvl 6 + 7
	BONUSSPEED = "Speed";
	BONUSDAMAGE = "Damage";
	BONUSRANGE = "Range";
	WALLBMODE = "Wallbuilding mode";
	TAPCONTINUE = "Continue...";
	GETMOREORBS = "Get Free Orbs";
	//Options lvl 8
	OPTIONS_COMICS = "Comics";
	OPTIONS_MUSIC = "Music";
	OPTIONS_SFX = "Sound Effects";
	OPTIONS_CREDITS = "Credits";
	OPTIONS_OFF = "Off!";
    OPTIONS_ON = "On!";
    
    //Stats lvl 10 + skills 12
	DAMAGE = "Damage:";
	WALKSPEED = "Walk Speed:";
	RANGE = "Range:";
	SPECIAL = "Special:";
	DPS = "DPS:";


	//Profiles lvl 11
	SELECTPROFILE = "Select a profile!";
	REALLYDELETE = "Really delete?";
	DELETEYES = "Yes!";
	DELETENO = "No!";


	//Shop lvl 13
	GETMORE = "Get more";
	RESTORE = "Restore purchases";
	SHOPBTN = "Shop";
	SHOPTAB = "Shop";
	POWERORBS = "Power orbs";
	IAP = "BUY";
	FREE = "Free!";
	KING = "King up!";
	KINGSUB = "Health upgrade";
	FREEORBS = "FREE orbs";
	FREEORBSOFFERS = "Check our offers";
	LVLPACK1 = "Level pack 1";
	LVLPACK1SUB1 = "4 more levels";
	LVLPACK1SUB2 = "+ secret character";
	LVLPACK2 = "Level pack 2";
	LVLPACK2SUB1 = "3 more levels";
	LVLPACK2SUB2 = "+ TWO characters";
	POTION = "2 Potions!";
	POTIONSUB = "Restores King HP";
	POTIONSUB2 = "You have";
	NOADS1 = "Buy anything";
	NOADS2 = "to remove ads!";
	ORBS = "Orbs";
	GO = "Go!";
	
	//LevelManager lvl 14
	DEFAULT_PLAYER = "Player";
	NEW_GAME = "New game";
	ENEMIES_DESTR = "Enemies destroyed:";
	CASTLEUNLOCK1 = "This castle is now";
	CASTLEUNLOCK2 = "unlocked for Siege Mode!";
	CASTLEUNLOCK3 = "Go check it out!";
	TIME = "Time:";
	
	
	HARDTIME1 = "Having a hard time?";
	HARDTIME2 = "Then play some Siege Mode,";
	HARDTIME3 = "collect or buy Power Orbs";
	HARDTIME4 = "and upgrade your characters!";
	
	ORBSFOUND = "Orbs found:";
	BONUSORBS = "Bonus Orbs:";
	
	CCDESC = "A challenging physics game.";


	// The FLC assignments in this block end at FLC_11, so FLC_12 onward keeps the value set
	// elsewhere.
	FLC_1 = "Here we go.";
	FLC_2 = "Whoa!";
	FLC_3 = "Woop!";
	FLC_4 = "Other side!";
	FLC_5 = "Glibble!";
	FLC_6 = "Blobs!";
	FLC_7 = "Meep!";
	FLC_8 = "Aaah!";
	FLC_9 = "We are powerful now!";
	FLC_10 = "He's cheating!";//hotspur
	FLC_11 = "Fireballs are NOT fair!";//hotspur
	//character selection lvl 14
	ABIL_NAME_KEITH = "Critical hit!";
	ABIL_DESC_KEITH = "Keith's guitar is a volatile instrument. The roiling chords can hit an enemy critically for extra damage.";
	ABIL_NAME_AMY = "Slow down!";
	ABIL_DESC_AMY = "Amy's bow, although cheap and plastic, can slow the enemy down with each hit.";
	ABIL_NAME_GODFREY = "Impact!";
	ABIL_DESC_GODFREY1 = "Godfrey's magical blades crush his enemies with great force.";
	ABIL_DESC_GODFREY2 = "After some training, he will be able to hit several enemies at once.";
	ABIL_NAME_CRAZY = "Bananas have a peel!";
	ABIL_DESC_CRAZY1 = "Crazy's bananas don't always fully explode on impact.";
	ABIL_DESC_CRAZY2 = "With luck, a banana can leave a slippery peel behind.";
	ABIL_NAME_PATO = "Loot craze!";
	ABIL_DESC_PATO1 = "Pato's greed motivates him in battle. When the king picks up treasure,";
	ABIL_DESC_PATO2 = "Pato feels inspired enough to fire more damaging shots at the enemy.";
	ABIL_NAME_CARLOS = "Corrosive!";
	ABIL_DESC_CARLOS = "Carlos' spittle can become quite corrosive, provided he's had the right beans for lunch.";

	// The seven SKILL_ATTR labels are reassigned in the same 1 to 7 order as their declarations,
	// with the same text.
	SKILL_ATTR_1 = "Damage";
	SKILL_ATTR_2 = "MaxDamage";
	SKILL_ATTR_3 = "Cooldown";
	SKILL_ATTR_4 = "Duration";
	SKILL_ATTR_5 = "Speed bonus";
	SKILL_ATTR_6 = "Range";
	SKILL_ATTR_7 = "Morale bonus";
	SKILL_NAME_KEITH1 = "Rolling Stone!";
	SKILL_NAME_KEITH2 = "Crush Armor!";
	SKILL_DESC_KEITH1 = "Keith calls a giant boulder to roll over the enemy. Tilt-controlled!";
	SKILL_DESC_KEITH2 = "Keith calls a hail of stones to crush the armor of all enemies in range.";
	SKILL_NAME_AMY1 = "Teleport!";
	SKILL_NAME_AMY2 = "Nuclear Arrow!";
	SKILL_DESC_AMY1 = "Amy can transport herself to another place. But only on the walls.";
	SKILL_DESC_AMY2 = "Amy fires a nuclear arrow, capable of laying waste to entire armies. Place of impact is tilt-controlled!"; 
	SKILL_NAME_GODF1 = "Healing!";
	SKILL_NAME_GODF2 = "Badger Storm!";
	SKILL_DESC_GODF1 = "Godfrey recites a little speech especially for the king, healing him.";
	SKILL_DESC_GODF2 = "Godfrey calls one of the magical forest creatures and hurls it at the enemy, slowing them ";
	SKILL_NAME_CRAZY1 = "Frenzy!";
	SKILL_NAME_CRAZY2 = "Shockwave!";
	SKILL_DESC_CRAZY1 = "Crazy enters a simian rage, increasing his speed for a while.";
	SKILL_DESC_CRAZY2 = "Crazy stomps his chest and lets out a stunning howl.";
	SKILL_NAME_PATO1 = "Screech!";
	SKILL_NAME_PATO2 = "Power Shot!";
	SKILL_DESC_PATO1 = "Pato's owl Buho lets out a motivating screech, impoving your morale bar by quite a chunk.";
	SKILL_DESC_PATO2 = "Buho knows just how to goad Pato on. With one screech, Pato will be forced to let go a massive shot!";
	SKILL_NAME_CARLOS1 = "Spitstorm!";
	SKILL_NAME_CARLOS2 = "Goop!";
	SKILL_DESC_CARLOS1 = "Carlos lets loose the mother of all sneezes, hitting several enemies in range.";
	SKILL_DESC_CARLOS2 = "Carlos can saturate an area with his glottal goop, corroding enemies within.";
	
	
	//sounds lvl 15
	
	SKELSHOUT0 = "Obey!";
	// All 104 shout fields are reassigned here in declaration order, group by group, each with the
	// text its initializer already set.
	SKELSHOUT1 = "We have a posse!";
	SKELSHOUT2 = "Take no prisoners!";
	SKELSHOUT3 = "Slay the lawgiver!";
	SKELSHOUT4 = "Charge!";
	SKELSHOUT5 = "Seek and destroy!";
	SKELSHOUT6 = "It's killing time!";
	SKELSHOUT7 = "Say goodnight!";
	SKELSHOUT8 = "Bones!";
	SKELSHOUT9 = "Feast upon his crown!";
	ZOMBSHOUT0 = "Huuurgh...";
	ZOMBSHOUT1 = "Lungs...";
	ZOMBSHOUT2 = "Spleens...";
	ZOMBSHOUT3 = "Livers...";
	ZOMBSHOUT4 = "Hungry.";
	ZOMBSHOUT5 = "Ears...";
	ZOMBSHOUT6 = "Hearts...";
	ZOMBSHOUT7 = "Eyes...";
	ZOMBSHOUT8 = "Toenails...";
	ZOMBSHOUT9 = "Bladders...";
	CLOWNSHOUT0 = "Muahahaha!";
	CLOWNSHOUT1 = "Prepare to laugh!";
	CLOWNSHOUT2 = "Send in the us!";
	CLOWNSHOUT3 = "Ha ha ha ha.";
	CLOWNSHOUT4 = "Laugh or cry, time to die!";
	CLOWNSHOUT5 = "We love cheese!";
	CLOWNSHOUT6 = "We're dead funy.";
	CLOWNSHOUT7 = "Thriller!";
	CLOWNSHOUT8 = "Summer of Sam!";
	CLOWNSHOUT9 = "Sardines!";
	BLOBSHOUT0 = "Hisssss!";
	BLOBSHOUT1 = "Gurble!";
	BLOBSHOUT2 = "Brbrbrbull!";
	BLOBSHOUT3 = "Glob blub.";
	BLOBSHOUT4 = "Glarb!";
	BLOBSHOUT5 = "Lurb lurb...";
	BLOBSHOUT6 = "Blergh!";
	BLOBSHOUT7 = "Blooble!";
	BLOBSHOUT8 = "Blaaaaaagh.";
	BLOBSHOUT9 = "Flub.";
	GIANTSHOUT0 = "I AM the brute squad.";
	GIANTSHOUT1 = "Out of my way.";
	GIANTSHOUT2 = "Fe fi foe fum!";
	GIANTSHOUT3 = "My name is not André.";
	GIANTSHOUT4 = "What is that smell?";
	GIANTSHOUT5 = "Moohahahahaaa!";
	GIANTSHOUT6 = "Crush. Kill. Eat!";
	GIANTSHOUT7 = "I smell dinner!";
	GIANTSHOUT8 = "Duhhh. Derp.";
	GIANTSHOUT9 = "Larks' tongues in aspic!";
	DRAGONSHOUT0 = "Craaw!";
	DRAGONSHOUT1 = "Frooo!";
	DRAGONSHOUT2 = "Doooom!";
	DRAGONSHOUT3 = "Hear me roar.";
	DRAGONSHOUT4 = "Waaaah!";
	KEITHSHOUT0 = "They look easy.";
	KEITHSHOUT1 = "Keep them coming.";
	KEITHSHOUT2 = "Simple.";
	KEITHSHOUT3 = "Ready, baby?";
	KEITHSHOUT4 = "'Kay!";
	KEITHSHOUT5 = "License to thrill, baby.";
	KEITHSHOUT6 = "Next!";
	KEITHSHOUT7 = "All in a day's work.";
	KEITHSHOUT8 = "I care not.";
	KEITHSHOUT9 = "Thank you! Goodnight!";
	KEITHSHOUT10 = "Nothing to it.";
	KEITHSHOUT11 = "Chalk up another one!";
	AMYSHOUT0 = "Eek!";
	AMYSHOUT1 = "Look out!";
	AMYSHOUT2 = "Disgusting!";
	AMYSHOUT3 = "Be careful now.";
	AMYSHOUT4 = "Yikes.";
	AMYSHOUT5 = "Look out now.";
	AMYSHOUT6 = "Close one.";
	AMYSHOUT7 = "Are there any more?";
	AMYSHOUT8 = "Everyone alright?";
	AMYSHOUT9 = "Can we keep this up?";
	AMYSHOUT10 = "There!";
	AMYSHOUT11 = "How many more?";
	GODFSHOUT0 = "By Puff.";
	GODFSHOUT1 = "My word.";
	GODFSHOUT2 = "Woopsie.";
	GODFSHOUT3 = "Behold!";
	GODFSHOUT4 = "Take aim!";
	GODFSHOUT5 = "For prudence!";
	GODFSHOUT6 = "Your siege was in vain!";
	GODFSHOUT7 = "Bring us more!";
	GODFSHOUT8 = "Exemplary execution.";
	GODFSHOUT9 = "For gaiety!";
	GODFSHOUT10 = "Hmmm...";
	GODFSHOUT11 = "But a scratch.";
	CRAZYSHOUT0 = "Ook!";
	CRAZYSHOUT1 = "Ha hoo!";
	CRAZYSHOUT2 = "Goo!";
	CRAZYSHOUT3 = "Ha ha haaa!";
	CRAZYSHOUT4 = "Hoo!";
	CRAZYSHOUT5 = "Eee!";
	CRAZYSHOUT6 = "Aah!";
	KINGSHOUT0 = "Aah!";
	KINGSHOUT1 = "Oh no!";
	KINGSHOUT2 = "Strewth!";
	KINGSHOUT3 = "By Puff!";
	KINGSHOUT4 = "Keep them away!";
	KINGSHOUT5 = "Aaaaah!";

	//UnitControl lvl 16
	FIERCELOCATION = "Select a location.";
	SELWALL = "Select a wall!";
	UNITWALL = "Unit already standing there.";
	//tutorials lvl 16 + lvl 17
	//Level 1
	TUT1_1 = "Try to protect the king.";
	TUT1_2 = "Drag Keith to move him.";
	TUT1_3 = "He will fire at enemies automatically.";
	TUT1_4 = "Always put Keith in the best tactical position.";
	TUT1_5= "Making sure he can fire at his targets.";
	TUT1_6 = "The closer he is, the more damage he can do.";
	TUT1_7 = "First, select Keith by tapping him.";
	TUT1_8 = "Then tap the rolling stone icon.";
	TUT1_9 = "Tilt your device to roll the stone.";
	// Assigns the singular wording, so after this method runs TUT1_10 no longer matches its
	// initializer's plural text.
	TUT1_10 = "The king gave you a rare Power Orb!";
	TUT1_11 = "You use Power Orbs to improve your characters.";
	TUT1_12 = "Play Siege Mode, now unlocked, to win more!";

	//Level 2
	TUT2_1 = "Don't forget you can also move the king.";
	TUT2_2 = "Place him somewhere out of harm's way.";
	TUT2_3 = "A Blob is coming.";
	TUT2_4 = "It's fast but damage will slow it down.";
	TUT2_5 = "Defeat it before it reaches the king!";

	//Level 3
	TUT3_1 = "Amy joined the team!";
	TUT3_2 = "This is the morale meter.";
	TUT3_3 = "Fill it up by defeating enemies.";
	TUT3_4 = "And receive powerful bonuses.";

	//Level 4
	TUT4_1 = "Bloated zombies approach!";
	TUT4_2 = "They explode when defeated.";
	TUT4_3 = "Which will stun nearby characters.";

	//Level 5
	TUT5_1 = "You can now build walls using rubble.";
	TUT5_2 = "Use the Build Walls button now.";
	TUT5_3 = "Hold a finger here.";
	TUT5_4 = "And drag across to fill the gap.";
	TUT5_5 = "Use 'Close' to close construction mode.";
	TUT5_6 = "You can now control the king.";
	TUT5_7 = "And Godfrey joined your team.";
	TUT5_8 = "Gather more rubble to build more walls.";

	//Level 6
	TUT6_1 = "A giant is coming.";
	TUT6_2 = "Angry, they stomp the ground.";
	TUT6_3 = "Which will stun nearby characters.";
	
	//Level 7
	TUT7_1 = "Next up is the skeleton sapper.";
	TUT7_2 = "The bomb hurts...";
	TUT7_3 = "Do not let him reach the king.";
	TUT7_4 = "Sappers can leave their bombs behind.";
	TUT7_5 = "Simply tap the bomb...";
	TUT7_6 = "And wait six seconds.";

	//Level 8
	TUT8_1 = "Back from the dead, Puff is here.";
	TUT8_2 = "Dragons can fly over walls.";

	//Level 10
	TUT10_1 = "The red blob has arrived!";
	TUT10_2 = "They grow reckless when near the king,";
	TUT10_3 = "Making them slow and vulnerable.";

	//Level 11.1
	TUT101_1 = "Crazy joined the team!";
	TUT101_2 = "Use the rubble to secure the center.";

	//Level 12.1
	TUT201_1 = "Pato, his owl and Carlos joined the team!";
	
	//Level 20.3
	TUT203_1 = "It is time to defeat the evil at last.";
	TUT203_2 = "Fire at him as much as you can,";
	TUT203_3 = "But remember to still protect the king!";

	
	//Shopmanager lvl 18
	SHOPERROR_1 = "Unable to connect.";
	SHOPERROR_2 = "Check your internet connectivity.";
	// Assigns a wording that differs from the initializer's "You do not have enough power orbs.".
	// Nothing in this class restores the initializer wording afterwards.
	SHOPERROR_3 = "You have not enough power orbs.";
	SHOPERROR_4 = "Buy, earn or get them for FREE!";
	
	//hutwoop lvl 19
	EVALTIME = "Evalution Time Over.";
	
	//wmanager lvl 23
	FINISHFIRST = "Finish a campaign level first.";
	WMAPMSG_1 = "You can now access your team's skills and stats.";
	WMAPMSG_2 = "Earn Power Orbs in Siege Mode";
	WMAPMSG_3 = "And spend them to upgrade your characters!";
	WMAPMSG_4 ="Welcome to Siege Mode.";
	WMAPMSG_5 = "The longer you survive, the more Orbs you'll receive.";
	WMAPMSG_6 = "You have completed the free levels. \n A new level pack is available in the shop.";
	WMAPMSG_7 = "You have completed the campaign. \n Continue in siegemode.";
	
	//levelmanager lvl 25
	GAMEOVER = "Game over";

	// The last assignment of the method. Once the method returns, every field this block names
	// holds the set's text, and the method returns nothing to signal completion.
	KIDDING = "We are just kidding.";

	
  }

  /// <summary>
  /// Built the same way as InitKorean: a public static method with the same assignments in the same
  /// order, including the singular TUT1_10 and the reworded SHOPERROR_3, and with no FLC_12 to
  /// FLC_26. A text change meant for all languages must be made here as well as in the other two
  /// Init methods and the initializer.
  /// </summary>
  public static void InitJapanese()
  {
  	//Levelmanager lvl 4
  	CRED1 = "Production";
  	// Reached from UpdateLanguage only when the Korean test fails and the Japanese test matches.
  	// With Settings.LANGUAGE_TYPE set to Japanese, the trace on first use is: initializers, then
  	// the static constructor, then this method.
  	CRED2 = "Programming";
  	CRED3 = "Game Design";
  	CRED4 = "Art";
  	CRED5 = "Producer";
  	WAVE_NUMBER = "WAVE";
  	STARTS_IN = "START IN";
  	BACKBTN = "Back";
  	SKILLSBTN = "Skills";
  	STATS = "Stats";
  	RESUME = "Resume!";
  	RESTART = "Restart";
  	QUIT = "Quit to map";
  	//HudWmap lvl 5
  	CAMPAIGN = "Campaign";
  	PROFILES = "Profiles";
	OPTIONS = "Options";
	SIEGEMODE = "Siege Mode";
	SHOP_BTN = "Shop";
	//lvl 6 hudInGame
	MENU = "Menu";
	//hudInGame lvl 6 + 7
	BONUSSPEED = "Speed";
	BONUSDAMAGE = "Damage";
	BONUSRANGE = "Range";
	WALLBMODE = "Wallbuilding mode";
	TAPCONTINUE = "Continue...";
	GETMOREORBS = "Get Free Orbs";
	//Options lvl 8
	OPTIONS_COMICS = "Comics";
	OPTIONS_MUSIC = "Music";
	OPTIONS_SFX = "Sound Effects";
	OPTIONS_CREDITS = "Credits";
	OPTIONS_OFF = "Off!";
    OPTIONS_ON = "On!";
    
    //Stats lvl 10 + skills 12
	DAMAGE = "Damage:";
	WALKSPEED = "Walk Speed:";
	RANGE = "Range:";
	SPECIAL = "Special:";
	DPS = "DPS:";


	//Profiles lvl 11
	SELECTPROFILE = "Select a profile!";
	REALLYDELETE = "Really delete?";
	DELETEYES = "Yes!";
	DELETENO = "No!";


	//Shop lvl 13
	GETMORE = "Get more";
	RESTORE = "Restore purchases";
	SHOPBTN = "Shop";
	SHOPTAB = "Shop";
	POWERORBS = "Power orbs";
	IAP = "BUY";
	FREE = "Free!";
	KING = "King up!";
	KINGSUB = "Health upgrade";
	FREEORBS = "FREE orbs";
	FREEORBSOFFERS = "Check our offers";
	LVLPACK1 = "Level pack 1";
	LVLPACK1SUB1 = "4 more levels";
	LVLPACK1SUB2 = "+ secret character";
	LVLPACK2 = "Level pack 2";
	LVLPACK2SUB1 = "3 more levels";
	LVLPACK2SUB2 = "+ TWO characters";
	POTION = "2 Potions!";
	POTIONSUB = "Restores King HP";
	POTIONSUB2 = "You have";
	NOADS1 = "Buy anything";
	NOADS2 = "to remove ads!";
	ORBS = "Orbs";
	GO = "Go!";
	
	//LevelManager lvl 14
	DEFAULT_PLAYER = "Player";
	NEW_GAME = "New game";
	ENEMIES_DESTR = "Enemies destroyed:";
	CASTLEUNLOCK1 = "This castle is now";
	CASTLEUNLOCK2 = "unlocked for Siege Mode!";
	CASTLEUNLOCK3 = "Go check it out!";
	TIME = "Time:";
	
	
	HARDTIME1 = "Having a hard time?";
	HARDTIME2 = "Then play some Siege Mode,";
	HARDTIME3 = "collect or buy Power Orbs";
	HARDTIME4 = "and upgrade your characters!";
	
	ORBSFOUND = "Orbs found:";
	BONUSORBS = "Bonus Orbs:";
	
	CCDESC = "A challenging physics game.";


	// As in the Korean block, FLC assignments stop at FLC_11, and the later FLC fields keep their
	// initializer text.
	FLC_1 = "Here we go.";
	FLC_2 = "Whoa!";
	FLC_3 = "Woop!";
	FLC_4 = "Other side!";
	FLC_5 = "Glibble!";
	FLC_6 = "Blobs!";
	FLC_7 = "Meep!";
	FLC_8 = "Aaah!";
	FLC_9 = "We are powerful now!";
	FLC_10 = "He's cheating!";//hotspur
	FLC_11 = "Fireballs are NOT fair!";//hotspur
	//character selection lvl 14
	ABIL_NAME_KEITH = "Critical hit!";
	ABIL_DESC_KEITH = "Keith's guitar is a volatile instrument. The roiling chords can hit an enemy critically for extra damage.";
	ABIL_NAME_AMY = "Slow down!";
	ABIL_DESC_AMY = "Amy's bow, although cheap and plastic, can slow the enemy down with each hit.";
	ABIL_NAME_GODFREY = "Impact!";
	ABIL_DESC_GODFREY1 = "Godfrey's magical blades crush his enemies with great force.";
	ABIL_DESC_GODFREY2 = "After some training, he will be able to hit several enemies at once.";
	ABIL_NAME_CRAZY = "Bananas have a peel!";
	ABIL_DESC_CRAZY1 = "Crazy's bananas don't always fully explode on impact.";
	ABIL_DESC_CRAZY2 = "With luck, a banana can leave a slippery peel behind.";
	ABIL_NAME_PATO = "Loot craze!";
	ABIL_DESC_PATO1 = "Pato's greed motivates him in battle. When the king picks up treasure,";
	ABIL_DESC_PATO2 = "Pato feels inspired enough to fire more damaging shots at the enemy.";
	ABIL_NAME_CARLOS = "Corrosive!";
	ABIL_DESC_CARLOS = "Carlos' spittle can become quite corrosive, provided he's had the right beans for lunch.";

	SKILL_ATTR_1 = "Damage";
	SKILL_ATTR_2 = "MaxDamage";
	SKILL_ATTR_3 = "Cooldown";
	SKILL_ATTR_4 = "Duration";
	SKILL_ATTR_5 = "Speed bonus";
	SKILL_ATTR_6 = "Range";
	SKILL_ATTR_7 = "Morale bonus";
	SKILL_NAME_KEITH1 = "Rolling Stone!";
	SKILL_NAME_KEITH2 = "Crush Armor!";
	SKILL_DESC_KEITH1 = "Keith calls a giant boulder to roll over the enemy. Tilt-controlled!";
	SKILL_DESC_KEITH2 = "Keith calls a hail of stones to crush the armor of all enemies in range.";
	SKILL_NAME_AMY1 = "Teleport!";
	SKILL_NAME_AMY2 = "Nuclear Arrow!";
	SKILL_DESC_AMY1 = "Amy can transport herself to another place. But only on the walls.";
	SKILL_DESC_AMY2 = "Amy fires a nuclear arrow, capable of laying waste to entire armies. Place of impact is tilt-controlled!"; 
	SKILL_NAME_GODF1 = "Healing!";
	SKILL_NAME_GODF2 = "Badger Storm!";
	SKILL_DESC_GODF1 = "Godfrey recites a little speech especially for the king, healing him.";
	SKILL_DESC_GODF2 = "Godfrey calls one of the magical forest creatures and hurls it at the enemy, slowing them ";
	SKILL_NAME_CRAZY1 = "Frenzy!";
	SKILL_NAME_CRAZY2 = "Shockwave!";
	SKILL_DESC_CRAZY1 = "Crazy enters a simian rage, increasing his speed for a while.";
	SKILL_DESC_CRAZY2 = "Crazy stomps his chest and lets out a stunning howl.";
	SKILL_NAME_PATO1 = "Screech!";
	SKILL_NAME_PATO2 = "Power Shot!";
	SKILL_DESC_PATO1 = "Pato's owl Buho lets out a motivating screech, impoving your morale bar by quite a chunk.";
	SKILL_DESC_PATO2 = "Buho knows just how to goad Pato on. With one screech, Pato will be forced to let go a massive shot!";
	SKILL_NAME_CARLOS1 = "Spitstorm!";
	SKILL_NAME_CARLOS2 = "Goop!";
	SKILL_DESC_CARLOS1 = "Carlos lets loose the mother of all sneezes, hitting several enemies in range.";
	SKILL_DESC_CARLOS2 = "Carlos can saturate an area with his glottal goop, corroding enemies within.";
	
	
	//sounds lvl 15
	
	SKELSHOUT0 = "Obey!";
	// The shout groups follow in the same sequence as their declarations: skeleton, zombie, clown,
	// blob, giant, dragon, then Keith, Amy, Godfrey, Crazy and the king.
	SKELSHOUT1 = "We have a posse!";
	SKELSHOUT2 = "Take no prisoners!";
	SKELSHOUT3 = "Slay the lawgiver!";
	SKELSHOUT4 = "Charge!";
	SKELSHOUT5 = "Seek and destroy!";
	SKELSHOUT6 = "It's killing time!";
	SKELSHOUT7 = "Say goodnight!";
	SKELSHOUT8 = "Bones!";
	SKELSHOUT9 = "Feast upon his crown!";
	ZOMBSHOUT0 = "Huuurgh...";
	ZOMBSHOUT1 = "Lungs...";
	ZOMBSHOUT2 = "Spleens...";
	ZOMBSHOUT3 = "Livers...";
	ZOMBSHOUT4 = "Hungry.";
	ZOMBSHOUT5 = "Ears...";
	ZOMBSHOUT6 = "Hearts...";
	ZOMBSHOUT7 = "Eyes...";
	ZOMBSHOUT8 = "Toenails...";
	ZOMBSHOUT9 = "Bladders...";
	CLOWNSHOUT0 = "Muahahaha!";
	CLOWNSHOUT1 = "Prepare to laugh!";
	CLOWNSHOUT2 = "Send in the us!";
	CLOWNSHOUT3 = "Ha ha ha ha.";
	CLOWNSHOUT4 = "Laugh or cry, time to die!";
	CLOWNSHOUT5 = "We love cheese!";
	CLOWNSHOUT6 = "We're dead funy.";
	CLOWNSHOUT7 = "Thriller!";
	CLOWNSHOUT8 = "Summer of Sam!";
	CLOWNSHOUT9 = "Sardines!";
	BLOBSHOUT0 = "Hisssss!";
	BLOBSHOUT1 = "Gurble!";
	BLOBSHOUT2 = "Brbrbrbull!";
	BLOBSHOUT3 = "Glob blub.";
	BLOBSHOUT4 = "Glarb!";
	BLOBSHOUT5 = "Lurb lurb...";
	BLOBSHOUT6 = "Blergh!";
	BLOBSHOUT7 = "Blooble!";
	BLOBSHOUT8 = "Blaaaaaagh.";
	BLOBSHOUT9 = "Flub.";
	GIANTSHOUT0 = "I AM the brute squad.";
	GIANTSHOUT1 = "Out of my way.";
	GIANTSHOUT2 = "Fe fi foe fum!";
	GIANTSHOUT3 = "My name is not André.";
	GIANTSHOUT4 = "What is that smell?";
	GIANTSHOUT5 = "Moohahahahaaa!";
	GIANTSHOUT6 = "Crush. Kill. Eat!";
	GIANTSHOUT7 = "I smell dinner!";
	GIANTSHOUT8 = "Duhhh. Derp.";
	GIANTSHOUT9 = "Larks' tongues in aspic!";
	DRAGONSHOUT0 = "Craaw!";
	DRAGONSHOUT1 = "Frooo!";
	DRAGONSHOUT2 = "Doooom!";
	DRAGONSHOUT3 = "Hear me roar.";
	DRAGONSHOUT4 = "Waaaah!";
	KEITHSHOUT0 = "They look easy.";
	KEITHSHOUT1 = "Keep them coming.";
	KEITHSHOUT2 = "Simple.";
	KEITHSHOUT3 = "Ready, baby?";
	KEITHSHOUT4 = "'Kay!";
	KEITHSHOUT5 = "License to thrill, baby.";
	KEITHSHOUT6 = "Next!";
	KEITHSHOUT7 = "All in a day's work.";
	KEITHSHOUT8 = "I care not.";
	KEITHSHOUT9 = "Thank you! Goodnight!";
	KEITHSHOUT10 = "Nothing to it.";
	KEITHSHOUT11 = "Chalk up another one!";
	AMYSHOUT0 = "Eek!";
	AMYSHOUT1 = "Look out!";
	AMYSHOUT2 = "Disgusting!";
	AMYSHOUT3 = "Be careful now.";
	AMYSHOUT4 = "Yikes.";
	AMYSHOUT5 = "Look out now.";
	AMYSHOUT6 = "Close one.";
	AMYSHOUT7 = "Are there any more?";
	AMYSHOUT8 = "Everyone alright?";
	AMYSHOUT9 = "Can we keep this up?";
	AMYSHOUT10 = "There!";
	AMYSHOUT11 = "How many more?";
	GODFSHOUT0 = "By Puff.";
	GODFSHOUT1 = "My word.";
	GODFSHOUT2 = "Woopsie.";
	GODFSHOUT3 = "Behold!";
	GODFSHOUT4 = "Take aim!";
	GODFSHOUT5 = "For prudence!";
	GODFSHOUT6 = "Your siege was in vain!";
	GODFSHOUT7 = "Bring us more!";
	GODFSHOUT8 = "Exemplary execution.";
	GODFSHOUT9 = "For gaiety!";
	GODFSHOUT10 = "Hmmm...";
	GODFSHOUT11 = "But a scratch.";
	CRAZYSHOUT0 = "Ook!";
	CRAZYSHOUT1 = "Ha hoo!";
	CRAZYSHOUT2 = "Goo!";
	CRAZYSHOUT3 = "Ha ha haaa!";
	CRAZYSHOUT4 = "Hoo!";
	CRAZYSHOUT5 = "Eee!";
	CRAZYSHOUT6 = "Aah!";
	KINGSHOUT0 = "Aah!";
	KINGSHOUT1 = "Oh no!";
	KINGSHOUT2 = "Strewth!";
	KINGSHOUT3 = "By Puff!";
	KINGSHOUT4 = "Keep them away!";
	KINGSHOUT5 = "Aaaaah!";

	//UnitControl lvl 16
	FIERCELOCATION = "Select a location.";
	SELWALL = "Select a wall!";
	UNITWALL = "Unit already standing there.";
	//tutorials lvl 16 + lvl 17
	//Level 1
	TUT1_1 = "Try to protect the king.";
	TUT1_2 = "Drag Keith to move him.";
	TUT1_3 = "He will fire at enemies automatically.";
	TUT1_4 = "Always put Keith in the best tactical position.";
	TUT1_5= "Making sure he can fire at his targets.";
	TUT1_6 = "The closer he is, the more damage he can do.";
	TUT1_7 = "First, select Keith by tapping him.";
	TUT1_8 = "Then tap the rolling stone icon.";
	TUT1_9 = "Tilt your device to roll the stone.";
	// This block also assigns the singular "a rare Power Orb!", matching the other two Init
	// methods rather than the initializer.
	TUT1_10 = "The king gave you a rare Power Orb!";
	TUT1_11 = "You use Power Orbs to improve your characters.";
	TUT1_12 = "Play Siege Mode, now unlocked, to win more!";

	//Level 2
	TUT2_1 = "Don't forget you can also move the king.";
	TUT2_2 = "Place him somewhere out of harm's way.";
	TUT2_3 = "A Blob is coming.";
	TUT2_4 = "It's fast but damage will slow it down.";
	TUT2_5 = "Defeat it before it reaches the king!";

	//Level 3
	TUT3_1 = "Amy joined the team!";
	TUT3_2 = "This is the morale meter.";
	TUT3_3 = "Fill it up by defeating enemies.";
	TUT3_4 = "And receive powerful bonuses.";

	//Level 4
	TUT4_1 = "Bloated zombies approach!";
	TUT4_2 = "They explode when defeated.";
	TUT4_3 = "Which will stun nearby characters.";

	//Level 5
	TUT5_1 = "You can now build walls using rubble.";
	TUT5_2 = "Use the Build Walls button now.";
	TUT5_3 = "Hold a finger here.";
	TUT5_4 = "And drag across to fill the gap.";
	TUT5_5 = "Use 'Close' to close construction mode.";
	TUT5_6 = "You can now control the king.";
	TUT5_7 = "And Godfrey joined your team.";
	TUT5_8 = "Gather more rubble to build more walls.";

	//Level 6
	TUT6_1 = "A giant is coming.";
	TUT6_2 = "Angry, they stomp the ground.";
	TUT6_3 = "Which will stun nearby characters.";
	
	//Level 7
	TUT7_1 = "Next up is the skeleton sapper.";
	TUT7_2 = "The bomb hurts...";
	TUT7_3 = "Do not let him reach the king.";
	TUT7_4 = "Sappers can leave their bombs behind.";
	TUT7_5 = "Simply tap the bomb...";
	TUT7_6 = "And wait six seconds.";

	//Level 8
	TUT8_1 = "Back from the dead, Puff is here.";
	TUT8_2 = "Dragons can fly over walls.";

	//Level 10
	TUT10_1 = "The red blob has arrived!";
	TUT10_2 = "They grow reckless when near the king,";
	TUT10_3 = "Making them slow and vulnerable.";

	//Level 11.1
	TUT101_1 = "Crazy joined the team!";
	TUT101_2 = "Use the rubble to secure the center.";

	//Level 12.1
	TUT201_1 = "Pato, his owl and Carlos joined the team!";
	
	//Level 20.3
	TUT203_1 = "It is time to defeat the evil at last.";
	TUT203_2 = "Fire at him as much as you can,";
	TUT203_3 = "But remember to still protect the king!";

	
	//Shopmanager lvl 18
	SHOPERROR_1 = "Unable to connect.";
	SHOPERROR_2 = "Check your internet connectivity.";
	// The reworded shortage line appears here too, so the Japanese set shows the same text as the
	// Korean and Chinese sets.
	SHOPERROR_3 = "You have not enough power orbs.";
	SHOPERROR_4 = "Buy, earn or get them for FREE!";
	
	//hutwoop lvl 19
	EVALTIME = "Evalution Time Over.";
	
	//wmanager lvl 23
	FINISHFIRST = "Finish a campaign level first.";
	WMAPMSG_1 = "You can now access your team's skills and stats.";
	WMAPMSG_2 = "Earn Power Orbs in Siege Mode";
	WMAPMSG_3 = "And spend them to upgrade your characters!";
	WMAPMSG_4 ="Welcome to Siege Mode.";
	WMAPMSG_5 = "The longer you survive, the more Orbs you'll receive.";
	WMAPMSG_6 = "You have completed the free levels. \n A new level pack is available in the shop.";
	WMAPMSG_7 = "You have completed the campaign. \n Continue in siegemode.";
	
	//levelmanager lvl 25
	GAMEOVER = "Game over";

	// The final statement of InitJapanese. Control then returns to UpdateLanguage, which does
	// nothing more, because the remaining branch is an else-if.
	KIDDING = "We are just kidding.";

	
  }

  /// <summary>
  /// Reached only when Settings.LANGUAGE_TYPE equals Chinese and neither earlier test matched. It
  /// is the last branch, so a value matching none of the three leaves all three Init methods
  /// uncalled.
  /// </summary>
  public static void InitChinese()
  {
  	//Levelmanager lvl 4
  	CRED1 = "Production";
  	// The block opens with the CRED assignments, as the other two Init methods do, and follows the
  	// declaration order from here on.
  	CRED2 = "Programming";
  	CRED3 = "Game Design";
  	CRED4 = "Art";
  	CRED5 = "Producer";
  	WAVE_NUMBER = "WAVE";
  	STARTS_IN = "START IN";
  	BACKBTN = "Back";
  	SKILLSBTN = "Skills";
  	STATS = "Stats";
  	RESUME = "Resume!";
  	RESTART = "Restart";
  	QUIT = "Quit to map";
  	//HudWmap lvl 5
  	CAMPAIGN = "Campaign";
  	PROFILES = "Profiles";
	OPTIONS = "Options";
	SIEGEMODE = "Siege Mode";
	SHOP_BTN = "Shop";
	//lvl 6 hudInGame
	MENU = "Menu";
	//hudInGame lvl 6 + 7
	BONUSSPEED = "Speed";
	BONUSDAMAGE = "Damage";
	BONUSRANGE = "Range";
	WALLBMODE = "Wallbuilding mode";
	TAPCONTINUE = "Continue...";
	GETMOREORBS = "Get Free Orbs";
	//Options lvl 8
	OPTIONS_COMICS = "Comics";
	OPTIONS_MUSIC = "Music";
	OPTIONS_SFX = "Sound Effects";
	OPTIONS_CREDITS = "Credits";
	OPTIONS_OFF = "Off!";
    OPTIONS_ON = "On!";
    
    //Stats lvl 10 + skills 12
	DAMAGE = "Damage:";
	WALKSPEED = "Walk Speed:";
	RANGE = "Range:";
	SPECIAL = "Special:";
	DPS = "DPS:";


	//Profiles lvl 11
	SELECTPROFILE = "Select a profile!";
	REALLYDELETE = "Really delete?";
	DELETEYES = "Yes!";
	DELETENO = "No!";


	//Shop lvl 13
	GETMORE = "Get more";
	RESTORE = "Restore purchases";
	SHOPBTN = "Shop";
	SHOPTAB = "Shop";
	POWERORBS = "Power orbs";
	IAP = "BUY";
	FREE = "Free!";
	KING = "King up!";
	KINGSUB = "Health upgrade";
	FREEORBS = "FREE orbs";
	FREEORBSOFFERS = "Check our offers";
	LVLPACK1 = "Level pack 1";
	LVLPACK1SUB1 = "4 more levels";
	LVLPACK1SUB2 = "+ secret character";
	LVLPACK2 = "Level pack 2";
	LVLPACK2SUB1 = "3 more levels";
	LVLPACK2SUB2 = "+ TWO characters";
	POTION = "2 Potions!";
	POTIONSUB = "Restores King HP";
	POTIONSUB2 = "You have";
	NOADS1 = "Buy anything";
	NOADS2 = "to remove ads!";
	ORBS = "Orbs";
	GO = "Go!";
	
	//LevelManager lvl 14
	DEFAULT_PLAYER = "Player";
	NEW_GAME = "New game";
	ENEMIES_DESTR = "Enemies destroyed:";
	CASTLEUNLOCK1 = "This castle is now";
	CASTLEUNLOCK2 = "unlocked for Siege Mode!";
	CASTLEUNLOCK3 = "Go check it out!";
	TIME = "Time:";
	
	
	HARDTIME1 = "Having a hard time?";
	HARDTIME2 = "Then play some Siege Mode,";
	HARDTIME3 = "collect or buy Power Orbs";
	HARDTIME4 = "and upgrade your characters!";
	
	ORBSFOUND = "Orbs found:";
	BONUSORBS = "Bonus Orbs:";
	
	CCDESC = "A challenging physics game.";


	// The FLC run again ends at FLC_11. Adding FLC_12 to FLC_26 to this set would take fifteen new
	// lines here.
	FLC_1 = "Here we go.";
	FLC_2 = "Whoa!";
	FLC_3 = "Woop!";
	FLC_4 = "Other side!";
	FLC_5 = "Glibble!";
	FLC_6 = "Blobs!";
	FLC_7 = "Meep!";
	FLC_8 = "Aaah!";
	FLC_9 = "We are powerful now!";
	FLC_10 = "He's cheating!";//hotspur
	FLC_11 = "Fireballs are NOT fair!";//hotspur
	//character selection lvl 14
	ABIL_NAME_KEITH = "Critical hit!";
	ABIL_DESC_KEITH = "Keith's guitar is a volatile instrument. The roiling chords can hit an enemy critically for extra damage.";
	ABIL_NAME_AMY = "Slow down!";
	ABIL_DESC_AMY = "Amy's bow, although cheap and plastic, can slow the enemy down with each hit.";
	ABIL_NAME_GODFREY = "Impact!";
	ABIL_DESC_GODFREY1 = "Godfrey's magical blades crush his enemies with great force.";
	ABIL_DESC_GODFREY2 = "After some training, he will be able to hit several enemies at once.";
	ABIL_NAME_CRAZY = "Bananas have a peel!";
	ABIL_DESC_CRAZY1 = "Crazy's bananas don't always fully explode on impact.";
	ABIL_DESC_CRAZY2 = "With luck, a banana can leave a slippery peel behind.";
	ABIL_NAME_PATO = "Loot craze!";
	ABIL_DESC_PATO1 = "Pato's greed motivates him in battle. When the king picks up treasure,";
	ABIL_DESC_PATO2 = "Pato feels inspired enough to fire more damaging shots at the enemy.";
	ABIL_NAME_CARLOS = "Corrosive!";
	ABIL_DESC_CARLOS = "Carlos' spittle can become quite corrosive, provided he's had the right beans for lunch.";

	SKILL_ATTR_1 = "Damage";
	SKILL_ATTR_2 = "MaxDamage";
	SKILL_ATTR_3 = "Cooldown";
	SKILL_ATTR_4 = "Duration";
	SKILL_ATTR_5 = "Speed bonus";
	SKILL_ATTR_6 = "Range";
	SKILL_ATTR_7 = "Morale bonus";
	SKILL_NAME_KEITH1 = "Rolling Stone!";
	SKILL_NAME_KEITH2 = "Crush Armor!";
	SKILL_DESC_KEITH1 = "Keith calls a giant boulder to roll over the enemy. Tilt-controlled!";
	SKILL_DESC_KEITH2 = "Keith calls a hail of stones to crush the armor of all enemies in range.";
	SKILL_NAME_AMY1 = "Teleport!";
	SKILL_NAME_AMY2 = "Nuclear Arrow!";
	SKILL_DESC_AMY1 = "Amy can transport herself to another place. But only on the walls.";
	SKILL_DESC_AMY2 = "Amy fires a nuclear arrow, capable of laying waste to entire armies. Place of impact is tilt-controlled!"; 
	SKILL_NAME_GODF1 = "Healing!";
	SKILL_NAME_GODF2 = "Badger Storm!";
	SKILL_DESC_GODF1 = "Godfrey recites a little speech especially for the king, healing him.";
	SKILL_DESC_GODF2 = "Godfrey calls one of the magical forest creatures and hurls it at the enemy, slowing them ";
	SKILL_NAME_CRAZY1 = "Frenzy!";
	SKILL_NAME_CRAZY2 = "Shockwave!";
	SKILL_DESC_CRAZY1 = "Crazy enters a simian rage, increasing his speed for a while.";
	SKILL_DESC_CRAZY2 = "Crazy stomps his chest and lets out a stunning howl.";
	SKILL_NAME_PATO1 = "Screech!";
	SKILL_NAME_PATO2 = "Power Shot!";
	SKILL_DESC_PATO1 = "Pato's owl Buho lets out a motivating screech, impoving your morale bar by quite a chunk.";
	SKILL_DESC_PATO2 = "Buho knows just how to goad Pato on. With one screech, Pato will be forced to let go a massive shot!";
	SKILL_NAME_CARLOS1 = "Spitstorm!";
	SKILL_NAME_CARLOS2 = "Goop!";
	SKILL_DESC_CARLOS1 = "Carlos lets loose the mother of all sneezes, hitting several enemies in range.";
	SKILL_DESC_CARLOS2 = "Carlos can saturate an area with his glottal goop, corroding enemies within.";
	
	
	//sounds lvl 15
	
	SKELSHOUT0 = "Obey!";
	// The shout fields are reassigned one by one here. A change to any shout's text must be
	// repeated in this block and in the two Init methods above.
	SKELSHOUT1 = "We have a posse!";
	SKELSHOUT2 = "Take no prisoners!";
	SKELSHOUT3 = "Slay the lawgiver!";
	SKELSHOUT4 = "Charge!";
	SKELSHOUT5 = "Seek and destroy!";
	SKELSHOUT6 = "It's killing time!";
	SKELSHOUT7 = "Say goodnight!";
	SKELSHOUT8 = "Bones!";
	SKELSHOUT9 = "Feast upon his crown!";
	ZOMBSHOUT0 = "Huuurgh...";
	ZOMBSHOUT1 = "Lungs...";
	ZOMBSHOUT2 = "Spleens...";
	ZOMBSHOUT3 = "Livers...";
	ZOMBSHOUT4 = "Hungry.";
	ZOMBSHOUT5 = "Ears...";
	ZOMBSHOUT6 = "Hearts...";
	ZOMBSHOUT7 = "Eyes...";
	ZOMBSHOUT8 = "Toenails...";
	ZOMBSHOUT9 = "Bladders...";
	CLOWNSHOUT0 = "Muahahaha!";
	CLOWNSHOUT1 = "Prepare to laugh!";
	CLOWNSHOUT2 = "Send in the us!";
	CLOWNSHOUT3 = "Ha ha ha ha.";
	CLOWNSHOUT4 = "Laugh or cry, time to die!";
	CLOWNSHOUT5 = "We love cheese!";
	CLOWNSHOUT6 = "We're dead funy.";
	CLOWNSHOUT7 = "Thriller!";
	CLOWNSHOUT8 = "Summer of Sam!";
	CLOWNSHOUT9 = "Sardines!";
	BLOBSHOUT0 = "Hisssss!";
	BLOBSHOUT1 = "Gurble!";
	BLOBSHOUT2 = "Brbrbrbull!";
	BLOBSHOUT3 = "Glob blub.";
	BLOBSHOUT4 = "Glarb!";
	BLOBSHOUT5 = "Lurb lurb...";
	BLOBSHOUT6 = "Blergh!";
	BLOBSHOUT7 = "Blooble!";
	BLOBSHOUT8 = "Blaaaaaagh.";
	BLOBSHOUT9 = "Flub.";
	GIANTSHOUT0 = "I AM the brute squad.";
	GIANTSHOUT1 = "Out of my way.";
	GIANTSHOUT2 = "Fe fi foe fum!";
	GIANTSHOUT3 = "My name is not André.";
	GIANTSHOUT4 = "What is that smell?";
	GIANTSHOUT5 = "Moohahahahaaa!";
	GIANTSHOUT6 = "Crush. Kill. Eat!";
	GIANTSHOUT7 = "I smell dinner!";
	GIANTSHOUT8 = "Duhhh. Derp.";
	GIANTSHOUT9 = "Larks' tongues in aspic!";
	DRAGONSHOUT0 = "Craaw!";
	DRAGONSHOUT1 = "Frooo!";
	DRAGONSHOUT2 = "Doooom!";
	DRAGONSHOUT3 = "Hear me roar.";
	DRAGONSHOUT4 = "Waaaah!";
	KEITHSHOUT0 = "They look easy.";
	KEITHSHOUT1 = "Keep them coming.";
	KEITHSHOUT2 = "Simple.";
	KEITHSHOUT3 = "Ready, baby?";
	KEITHSHOUT4 = "'Kay!";
	KEITHSHOUT5 = "License to thrill, baby.";
	KEITHSHOUT6 = "Next!";
	KEITHSHOUT7 = "All in a day's work.";
	KEITHSHOUT8 = "I care not.";
	KEITHSHOUT9 = "Thank you! Goodnight!";
	KEITHSHOUT10 = "Nothing to it.";
	KEITHSHOUT11 = "Chalk up another one!";
	AMYSHOUT0 = "Eek!";
	AMYSHOUT1 = "Look out!";
	AMYSHOUT2 = "Disgusting!";
	AMYSHOUT3 = "Be careful now.";
	AMYSHOUT4 = "Yikes.";
	AMYSHOUT5 = "Look out now.";
	AMYSHOUT6 = "Close one.";
	AMYSHOUT7 = "Are there any more?";
	AMYSHOUT8 = "Everyone alright?";
	AMYSHOUT9 = "Can we keep this up?";
	AMYSHOUT10 = "There!";
	AMYSHOUT11 = "How many more?";
	GODFSHOUT0 = "By Puff.";
	GODFSHOUT1 = "My word.";
	GODFSHOUT2 = "Woopsie.";
	GODFSHOUT3 = "Behold!";
	GODFSHOUT4 = "Take aim!";
	GODFSHOUT5 = "For prudence!";
	GODFSHOUT6 = "Your siege was in vain!";
	GODFSHOUT7 = "Bring us more!";
	GODFSHOUT8 = "Exemplary execution.";
	GODFSHOUT9 = "For gaiety!";
	GODFSHOUT10 = "Hmmm...";
	GODFSHOUT11 = "But a scratch.";
	CRAZYSHOUT0 = "Ook!";
	CRAZYSHOUT1 = "Ha hoo!";
	CRAZYSHOUT2 = "Goo!";
	CRAZYSHOUT3 = "Ha ha haaa!";
	CRAZYSHOUT4 = "Hoo!";
	CRAZYSHOUT5 = "Eee!";
	CRAZYSHOUT6 = "Aah!";
	KINGSHOUT0 = "Aah!";
	KINGSHOUT1 = "Oh no!";
	KINGSHOUT2 = "Strewth!";
	KINGSHOUT3 = "By Puff!";
	KINGSHOUT4 = "Keep them away!";
	KINGSHOUT5 = "Aaaaah!";

	//UnitControl lvl 16
	FIERCELOCATION = "Select a location.";
	SELWALL = "Select a wall!";
	UNITWALL = "Unit already standing there.";
	//tutorials lvl 16 + lvl 17
	//Level 1
	TUT1_1 = "Try to protect the king.";
	TUT1_2 = "Drag Keith to move him.";
	TUT1_3 = "He will fire at enemies automatically.";
	TUT1_4 = "Always put Keith in the best tactical position.";
	TUT1_5= "Making sure he can fire at his targets.";
	TUT1_6 = "The closer he is, the more damage he can do.";
	TUT1_7 = "First, select Keith by tapping him.";
	TUT1_8 = "Then tap the rolling stone icon.";
	TUT1_9 = "Tilt your device to roll the stone.";
	// The singular TUT1_10 wording is used here as well, so all three language sets agree with
	// each other and differ from the initializer.
	TUT1_10 = "The king gave you a rare Power Orb!";
	TUT1_11 = "You use Power Orbs to improve your characters.";
	TUT1_12 = "Play Siege Mode, now unlocked, to win more!";

	//Level 2
	TUT2_1 = "Don't forget you can also move the king.";
	TUT2_2 = "Place him somewhere out of harm's way.";
	TUT2_3 = "A Blob is coming.";
	TUT2_4 = "It's fast but damage will slow it down.";
	TUT2_5 = "Defeat it before it reaches the king!";

	//Level 3
	TUT3_1 = "Amy joined the team!";
	TUT3_2 = "This is the morale meter.";
	TUT3_3 = "Fill it up by defeating enemies.";
	TUT3_4 = "And receive powerful bonuses.";

	//Level 4
	TUT4_1 = "Bloated zombies approach!";
	TUT4_2 = "They explode when defeated.";
	TUT4_3 = "Which will stun nearby characters.";

	//Level 5
	TUT5_1 = "You can now build walls using rubble.";
	TUT5_2 = "Use the Build Walls button now.";
	TUT5_3 = "Hold a finger here.";
	TUT5_4 = "And drag across to fill the gap.";
	TUT5_5 = "Use 'Close' to close construction mode.";
	TUT5_6 = "You can now control the king.";
	TUT5_7 = "And Godfrey joined your team.";
	TUT5_8 = "Gather more rubble to build more walls.";

	//Level 6
	TUT6_1 = "A giant is coming.";
	TUT6_2 = "Angry, they stomp the ground.";
	TUT6_3 = "Which will stun nearby characters.";
	
	//Level 7
	TUT7_1 = "Next up is the skeleton sapper.";
	TUT7_2 = "The bomb hurts...";
	TUT7_3 = "Do not let him reach the king.";
	TUT7_4 = "Sappers can leave their bombs behind.";
	TUT7_5 = "Simply tap the bomb...";
	TUT7_6 = "And wait six seconds.";

	//Level 8
	TUT8_1 = "Back from the dead, Puff is here.";
	TUT8_2 = "Dragons can fly over walls.";

	//Level 10
	TUT10_1 = "The red blob has arrived!";
	TUT10_2 = "They grow reckless when near the king,";
	TUT10_3 = "Making them slow and vulnerable.";

	//Level 11.1
	TUT101_1 = "Crazy joined the team!";
	TUT101_2 = "Use the rubble to secure the center.";

	//Level 12.1
	TUT201_1 = "Pato, his owl and Carlos joined the team!";
	
	//Level 20.3
	TUT203_1 = "It is time to defeat the evil at last.";
	TUT203_2 = "Fire at him as much as you can,";
	TUT203_3 = "But remember to still protect the king!";

	
	//Shopmanager lvl 18
	SHOPERROR_1 = "Unable to connect.";
	SHOPERROR_2 = "Check your internet connectivity.";
	// Assigns the same reworded SHOPERROR_3 as InitKorean and InitJapanese.
	SHOPERROR_3 = "You have not enough power orbs.";
	SHOPERROR_4 = "Buy, earn or get them for FREE!";
	
	//hutwoop lvl 19
	EVALTIME = "Evalution Time Over.";
	
	//wmanager lvl 23
	FINISHFIRST = "Finish a campaign level first.";
	WMAPMSG_1 = "You can now access your team's skills and stats.";
	WMAPMSG_2 = "Earn Power Orbs in Siege Mode";
	WMAPMSG_3 = "And spend them to upgrade your characters!";
	WMAPMSG_4 ="Welcome to Siege Mode.";
	WMAPMSG_5 = "The longer you survive, the more Orbs you'll receive.";
	// The \n split works as in the initializer, leaving a trailing space on the first line and a
	// leading space on the second.
	WMAPMSG_6 = "You have completed the free levels. \n A new level pack is available in the shop.";
	WMAPMSG_7 = "You have completed the campaign. \n Continue in siegemode.";
	
	//levelmanager lvl 25
	GAMEOVER = "Game over";

	// The last assignment of InitChinese, mirroring the end of the other two Init methods. After
	// it, the fields this method names hold the Chinese set's text until another assignment
	// replaces them.
	KIDDING = "We are just kidding.";

	
  }  
}
