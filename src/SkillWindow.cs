/*
 * Shows a skill upgrade screen for each character. The player cycles through the unlocked
 * characters, picks one of the current character's two skills, and spends blue orbs to raise that
 * skill by one level, up to a cap of 10. The owner builds it with the last chosen character index
 * and calls Update every frame. Update handles mouse releases and returns a State saying whether
 * to stay, go back or open the inventory. The owner also calls OnGUI to draw and finally Exit,
 * which drops references and hands back the chosen character. Update and OnGUI share
 * activeCharacter and activeField. Character value c owns skill entries c*2 and c*2+1 in both
 * Skills and the profile's skillLevels.
 */
using UnityEngine;
using System.Collections;
using PreviewLabs;

public class SkillWindow
{

	/// <summary>
	/// Returned by Update each frame. Waiting means the window stays open, and Back or Inventory
	/// ask the owner to leave it.
	/// </summary>
	public enum State { Waiting, Back, Inventory, Shop };
    /// <summary>
    /// The enum order fixes both the portrait slots and the skill indices (value*2 and value*2+1).
    /// Count is not a character but the number of characters, used to size portraits and to wrap
    /// selection.
    /// </summary>
    private enum CharacterType { Keith, Amy, Godfrey, Crazy, Carlos, Pato, Count };
    /// <summary>
    /// Holds boxed ints of unlocked character values. The navigation code searches it with int
    /// values through Contains, which uses Equals, so entries must be added as int and not as
    /// CharacterType.
    /// </summary>
    private ArrayList availableCharacterTypes = new ArrayList();
    /// <summary>
    /// Indexes portraits directly and, multiplied by two, the skill table.
    /// </summary>
    private CharacterType activeCharacter;
    private State state;
    private Skills skills;

    private Texture backgroundTexture;
    /// <summary>
    /// One slot per character, filled in the constructor in enum order.
    /// </summary>
    private Texture[] portraits = new Texture[(int)CharacterType.Count];
    private Texture buyButton;
    private Texture lootMoreCoinsButton;
    private Texture greenArrow;
    private Texture present;

    private GUIStyle titleStyle;
    private GUIStyle levelNumberStyle;
    private GUIStyle headerAmountOrbsStyle;

    private GUIStyle getMoreStyle;

    private GUIStyle costStyle;
    private GUIStyle rightRowStyle;
    private GUIStyle descriptionStyle;
    private GUIStyle amountOrbsStyle;

    /// <summary>
    /// -1 means no skill row is selected, 0 is the upper row and 1 the lower. Switching character
    /// resets it to -1, which hides the detail panel and the buy button.
    /// </summary>
    private int activeField = -1;

    /// <summary>
    /// Supplies the alpha used to fade the get-more-orbs text and the present icon in and out.
    /// </summary>
    private Pulser pulser;

    public SkillWindow(int lastActiveCharacterIndex)
    {
        present = (Texture)Resources.Load("Textures/UI/Present");

        pulser = new Pulser(0.35f);
        pulser.SetEnabled(true);

        // Cast without a range check, so the caller must pass 0 to 5. OnGUI uses the value as an
        // index into portraits.
        activeCharacter = (CharacterType)lastActiveCharacterIndex;
        skills = Skills.GetSkills();

        backgroundTexture = (Texture)Resources.Load("Textures/UI/Skills_BG_Small");
        portraits[0] = (Texture)Resources.Load("Textures/UI/Skills_Keith");
        portraits[1] = (Texture)Resources.Load("Textures/UI/Skills_Amy");
        portraits[2] = (Texture)Resources.Load("Textures/UI/Skills_Godfrey");
        portraits[3] = (Texture)Resources.Load("Textures/UI/Skills_crazy");
        portraits[4] = (Texture)Resources.Load("Textures/UI/Skills_Carlos");
        portraits[5] = (Texture)Resources.Load("Textures/UI/Skills_Pato");

        buyButton = (Texture)Resources.Load("Textures/UI/Skills_Buyskillbtn");
        lootMoreCoinsButton = (Texture)Resources.Load("Textures/UI/Skills_Cantbuybtn");
        greenArrow = (Texture)Resources.Load("Textures/UI/Skills_Arrow");

        // The styles differ only in alignment, wrapping and font size; all draw black text.
        titleStyle = new GUIStyle();
        titleStyle.alignment = TextAnchor.UpperLeft;
        titleStyle.normal.textColor = Color.black;
        titleStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);

        costStyle = new GUIStyle();
        costStyle.alignment = TextAnchor.UpperRight;
        costStyle.normal.textColor = Color.black;
        costStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);

        rightRowStyle = new GUIStyle();
        rightRowStyle.alignment = TextAnchor.UpperLeft;
        rightRowStyle.normal.textColor = Color.black;
        rightRowStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, false);

        levelNumberStyle = new GUIStyle();
        levelNumberStyle.alignment = TextAnchor.UpperCenter;
        levelNumberStyle.normal.textColor = Color.black;
        levelNumberStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size12, false);

        descriptionStyle = new GUIStyle();
        descriptionStyle.alignment = TextAnchor.UpperLeft;
        descriptionStyle.wordWrap = true;
        descriptionStyle.normal.textColor = Color.black;
        descriptionStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size7, false);

        amountOrbsStyle = new GUIStyle();
        amountOrbsStyle.alignment = TextAnchor.UpperLeft;
        amountOrbsStyle.normal.textColor = Color.black;
        amountOrbsStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size12, false);

        headerAmountOrbsStyle = new GUIStyle();
        headerAmountOrbsStyle.alignment = TextAnchor.UpperLeft;
        headerAmountOrbsStyle.normal.textColor = Color.black;
        headerAmountOrbsStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size11, true);

        getMoreStyle = new GUIStyle();
        getMoreStyle.alignment = TextAnchor.UpperLeft;
        getMoreStyle.normal.textColor = Color.black;
        getMoreStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size11, true);

        // Keith (0) is always unlocked, which also guarantees the navigation loops in Update find
        // a match. Amy needs highest completed level 3 or more, Godfrey 5 or more, Carlos and Pato
        // need the levelPack2 pref set to 1, and Crazy needs progress in bonus pack 1. For
        // example, completed level 4 with no packs gives {0, 1}.
        availableCharacterTypes.Add(0);

        if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 3)
        {
            availableCharacterTypes.Add(1);
        }
        if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedLevel >= 5)
        {
            availableCharacterTypes.Add(2);
        }
        if (PreviewLabs.PlayerPrefs.GetInt("levelPack2") == 1)
        {
            availableCharacterTypes.Add(4);
            availableCharacterTypes.Add(5);
        }
        if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].HighestCompletedBonusLevelPack1 > 0)
        {
            availableCharacterTypes.Add(3);
        }
    }

    /// <summary>
    /// Each hit area is tested on its own against the same mouse release. One click can therefore
    /// match several areas, and the later assignment wins.
    /// </summary>
    public State Update()
    {
        pulser.Update();
        // Reset every frame, so Back or Inventory is reported only on the frame of the click.
        state = State.Waiting;

        //check freemium
        if (Settings.FREEMIUM && Input.GetMouseButtonUp(0))
        {
            // Rects are built as fractions of Screen size, so hit areas scale with resolution
            // together with the GUI drawn at the same fractions.
            Rect freemiumArea = new Rect(Screen.width * 0.634f, Screen.height * 0.013f, Screen.width * 0.292f, Screen.height * 0.169f);
            if (freemiumArea.Contains(Game.InvertedScreenPosition()))
            {
                TapjoyAndroid.showOffers();
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            Rect rectLeftButton = new Rect(0.048f * Screen.width, 0.455f * Screen.height, 0.078f * Screen.width, 0.13f * Screen.height);
            if (rectLeftButton.Contains(Game.InvertedScreenPosition()))
            {
                // Steps back to the previous unlocked character, wrapping below 0. Example:
                // unlocked {0, 1} with Keith active gives -1, which becomes 5; 5, 4, 3 and 2 are
                // skipped, and the result is Amy (1).
                int characterIndex = (int)activeCharacter - 1;
                if (characterIndex < 0)
                    characterIndex += (int)CharacterType.Count;
                while (!availableCharacterTypes.Contains(characterIndex))
                {
                    characterIndex--;
                    // Resets to Count, not Count-1. Count is never in the list, so the next pass
                    // decrements to 5 and the search continues.
                    if (characterIndex < 0)
                        characterIndex = (int)CharacterType.Count;
                }
                activeCharacter = (CharacterType)characterIndex;
                activeField = -1;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Rect rectRightButton = new Rect(0.126f * Screen.width, 0.455f * Screen.height, 0.078f * Screen.width, 0.13f * Screen.height);
            if (rectRightButton.Contains(Game.InvertedScreenPosition()))
            {
                // Steps forward to the next unlocked character. Example: unlocked {0, 1, 2} with
                // Godfrey active tries 3, 4, 5 and 6, then 7 exceeds Count and wraps to 0,
                // selecting Keith.
                int characterIndex = (int)activeCharacter + 1;
                if (characterIndex == (int)CharacterType.Count)
                    characterIndex -= (int)CharacterType.Count;
                while (!availableCharacterTypes.Contains(characterIndex))
                {
                    characterIndex++;
                    if (characterIndex > (int)CharacterType.Count)
                        characterIndex = 0;
                }
                activeCharacter = (CharacterType)characterIndex;
                activeField = -1;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // The upper skill row selects field 0. It ends at 0.409 of the height, so it does not
            // overlap the lower row starting at 0.416.
            Rect area = new Rect(0.39f * Screen.width, 0.234f * Screen.height, 0.507f * Screen.width, 0.175f * Screen.height);
            if (area.Contains(Game.InvertedScreenPosition()))
            {
                activeField = 0;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // The lower skill row selects field 1.
            Rect area = new Rect(0.39f * Screen.width, 0.416f * Screen.height, 0.507f * Screen.width, 0.175f * Screen.height);
            if (area.Contains(Game.InvertedScreenPosition()))
            {
                activeField = 1;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // These two bottom buttons overlap between 0.136 and 0.163 of the width. A click there
            // sets Inventory, because that area is tested after Back.
            Rect buttonArea = new Rect(0, 0.902f * Screen.height, 0.163f * Screen.width, 0.084f * Screen.height);
            if (buttonArea.Contains(Game.InvertedScreenPosition()))
            {
                state = State.Back;
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            // The STATS label drawn in OnGUI sits inside this area.
            Rect buttonArea = new Rect(0.136f * Screen.width, 0.902f * Screen.height, 0.244f * Screen.width, 0.084f * Screen.height);
            if (buttonArea.Contains(Game.InvertedScreenPosition()))
            {
                state = State.Inventory;
            }
        }

        // Converts the selected row into a skill index. For example, Amy (1) with field 1 gives 3.
        // With no row selected the index stays 0, but the purchase block below is skipped.
        int index = 0;
        switch (activeField)
        {
            case 0:
                index = (int)activeCharacter * 2;
                break;
            case 1:
                index = (int)activeCharacter * 2 + 1;
                break;
        }
        if (activeField == 0 || activeField == 1)
        {
            // Level 10 is the cap. The price to go from level L to L+1 is prices[L], so prices
            // needs entries 0 to 9.
            if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[index] != 10)
            {
                // Affordability is checked before the click. A click on the button while short of
                // orbs does nothing, matching the can't-buy texture OnGUI draws in the same place.
                if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].BlueOrbs >= skills.GetSkill(index).prices[Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[index]])
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        // The same rect OnGUI uses to draw the buy or can't-buy texture.
                        Rect button = new Rect(0.795f * Screen.width, 0.545f * Screen.height, 0.213f * Screen.width, 0.506f * Screen.height);
                        if (button.Contains(Game.InvertedScreenPosition()))
                        {
                            // Example: 500 orbs, level 2 and prices[2] of 300 leave 200 orbs and
                            // level 3. Only the in-memory profile changes here.
                            int cost = skills.GetSkill(index).prices[Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[index]];
                            Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].BlueOrbs -= cost;
                            Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[index]++;
                        }
                    }
                }
            }
        }

        // The hit area matches the present icon drawn in OnGUI. The Game object is looked up by
        // type on each click that lands there.
        if (Game.TAPJOY_IS_ACTIVE)
        {
            if (Input.GetMouseButtonUp(0))
            {
                Rect giftArea = new Rect(Screen.width * 0.55f, Screen.height * 0.85f, Screen.width * 0.142f, Screen.height * 0.149f);

                if (giftArea.Contains(Game.InvertedScreenPosition()))
                {
                    ((Game)UnityEngine.Object.FindObjectOfType(typeof(Game))).OpenFeaturedApp();
                }
            }
        }
        //end check freemium

        return state;
    }

    /// <summary>
    /// Uses immediate-mode GUI, so it must run during Unity's OnGUI. Later draws appear on top of
    /// earlier ones, which is why the background comes first. It must not be called after Exit,
    /// because skills and the textures are then null.
    /// </summary>
    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);

        // The portrait is chosen by the enum value and fills the top left.
        GUI.DrawTexture(new Rect(0, 0.0065f * Screen.height, 0.382f * Screen.width, 0.552f * Screen.height), portraits[(int)activeCharacter]);

        //Header
        GUI.Label(new Rect(Screen.width * 0.38f, Screen.height * 0.05f, Screen.width * 0.25f, Screen.height * 0.08f), Language.POWERORBS + ":", headerAmountOrbsStyle);
        GUI.Label(new Rect(0.439f * Screen.width, 0.126f * Screen.height, 0.146f * Screen.width, 0.065f * Screen.height), Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].BlueOrbs.ToString(), amountOrbsStyle);
        //End Header

        //Skillnames
        int skillIndexAbility1 = 0;
        // Spells out the same c*2 and c*2+1 mapping Update computes. Carlos and Pato are listed
        // out of enum order, but their values still match (8/9 and 10/11).
        int skillIndexAbility2 = 0;
        switch (activeCharacter)
        {
            case CharacterType.Keith:
                skillIndexAbility1 = 0;
                skillIndexAbility2 = 1;
                break;
            case CharacterType.Amy:
                skillIndexAbility1 = 2;
                skillIndexAbility2 = 3;
                break;
            case CharacterType.Godfrey:
                skillIndexAbility1 = 4;
                skillIndexAbility2 = 5;
                break;
            case CharacterType.Crazy:
                skillIndexAbility1 = 6;
                skillIndexAbility2 = 7;
                break;
            case CharacterType.Pato:
                skillIndexAbility1 = 10;
                skillIndexAbility2 = 11;
                break;
            case CharacterType.Carlos:
                skillIndexAbility1 = 8;
                skillIndexAbility2 = 9;
                break;
        }
        GUI.Label(new Rect(0.478f * Screen.width, 0.264f * Screen.height, 0.28f * Screen.width, 0.09f * Screen.height), skills.GetSkill(skillIndexAbility1).name, titleStyle);
        GUI.Label(new Rect(0.812f * Screen.width, 0.247f * Screen.height, 0.055f * Screen.width, 0.09f * Screen.height), Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[skillIndexAbility1].ToString(), levelNumberStyle);
        // The price is shown only below the cap, because prices[10] would be past the last
        // purchasable level. This mirrors the check in Update.
        if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[skillIndexAbility1] < 10)
        {
            GUI.Label(new Rect(0.683f * Screen.width, 0.346f * Screen.height, 0.097f * Screen.width, 0.09f * Screen.height), skills.GetSkill(skillIndexAbility1).prices[Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[skillIndexAbility1]].ToString(), costStyle);
        }

        GUI.Label(new Rect(0.478f * Screen.width, 0.455f * Screen.height, 0.28f * Screen.width, 0.09f * Screen.height), skills.GetSkill(skillIndexAbility2).name, titleStyle);
        GUI.Label(new Rect(0.812f * Screen.width, 0.442f * Screen.height, 0.055f * Screen.width, 0.09f * Screen.height), Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[skillIndexAbility2].ToString(), levelNumberStyle);
        if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[skillIndexAbility2] < 10)
        {
            GUI.Label(new Rect(0.683f * Screen.width, 0.54f * Screen.height, 0.097f * Screen.width, 0.09f * Screen.height), skills.GetSkill(skillIndexAbility2).prices[Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[skillIndexAbility2]].ToString(), costStyle);
        }
        //end skillnames

        //skillicons
        string texture1 = string.Empty;
        string texture2 = string.Empty;
        switch (activeCharacter)
        {
            case CharacterType.Keith:
                texture1 = "Textures/UI/skillicon_K_Roll";
                texture2 = "Textures/UI/skillicon_K_Diss";
                break;
            case CharacterType.Amy:
                texture1 = "Textures/UI/skillicon_A_Zap";
                texture2 = "Textures/UI/skillicon_A_Nuk";
                break;
            case CharacterType.Godfrey:
                texture1 = "Textures/UI/skillicon_G_Ins";
                texture2 = "Textures/UI/skillicon_G_Fie";
                break;
            case CharacterType.Crazy:
                texture1 = "Textures/UI/skillicon_Cr_GoC";
                texture2 = "Textures/UI/skillicon_Cr_Pet";
                break;
            case CharacterType.Carlos:
                texture1 = "Textures/UI/skillicon_Cl_Goo";
                texture2 = "Textures/UI/skillicon_Cl_Spi";
                break;
            case CharacterType.Pato:
                texture1 = "Textures/UI/skillicon_P_Ins";
                texture2 = "Textures/UI/skillicon_P_Scr";
                break;
        }
        GUI.DrawTexture(new Rect(0.374f * Screen.width, 0.265f * Screen.height, 0.087f * Screen.width, 0.1173f * Screen.height), (Texture)Resources.Load(texture1));
        GUI.DrawTexture(new Rect(0.374f * Screen.width, 0.459f * Screen.height, 0.087f * Screen.width, 0.1173f * Screen.height), (Texture)Resources.Load(texture2));
        //end skillicons

        int activeSkillIndex = 0;
        switch (activeField)
        {
            case 0:
                activeSkillIndex = skillIndexAbility1;
                break;
            case 1:
                activeSkillIndex = skillIndexAbility2;
                break;
        }
        if (activeField == 0 || activeField == 1)
        {
            //Name
            GUI.Label(new Rect(0.039f * Screen.width, 0.598f * Screen.height, 0.244f * Screen.width, 0.049f * Screen.height), skills.GetSkill(activeSkillIndex).name, titleStyle);
            //end name
        
            //description
            GUI.Label(new Rect(0.039f * Screen.width, 0.651f * Screen.height, 0.292f * Screen.width, 0.264f * Screen.height), skills.GetSkill(activeSkillIndex).description, descriptionStyle);
            //end description
        
            //perks
            int perkLevel = Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[activeSkillIndex];
            Vector2 perkFieldBegin = new Vector2(0.351f * Screen.width, 0.651f * Screen.height);
            float perkFieldHeight = 0.045f * Screen.height;
            for (int i = 0; i < skills.GetSkill(activeSkillIndex).skillUpgrades.Count; i++)
            {
                GUI.Label(new Rect(perkFieldBegin.x, perkFieldBegin.y + i * perkFieldHeight, 0.244f * Screen.width, 0.055f * Screen.height), ((SkillUpgrade)skills.GetSkill(activeSkillIndex).skillUpgrades[i]).name + ":", rightRowStyle);

                if (perkLevel > 0)
                {
                    GUI.Label(new Rect(perkFieldBegin.x + 0.186f * Screen.width, perkFieldBegin.y + i * perkFieldHeight, 0.097f * Screen.width, 0.09f * Screen.height), ((SkillUpgrade)skills.GetSkill(activeSkillIndex).skillUpgrades[i]).Values[perkLevel - 1].ToString(), costStyle);
                }

                if (perkLevel < 10)
                {
                    GUI.Label(new Rect(perkFieldBegin.x + 0.371f * Screen.width, perkFieldBegin.y + i * perkFieldHeight, 0.097f * Screen.width, 0.09f * Screen.height), ((SkillUpgrade)skills.GetSkill(activeSkillIndex).skillUpgrades[i]).Values[perkLevel].ToString(), rightRowStyle);
                }
            }

            // The arrow's vertical position depends on the number of upgrades: 1 gives 0.632, 2
            // gives 0.651 and 3 gives 0.670 of the height. Any other count leaves a zero-size
            // Rect.
            Rect arrow = new Rect();
            switch (skills.GetSkill(activeSkillIndex).skillUpgrades.Count)
            {
                case 1:
                    arrow = new Rect(0.638f * Screen.width, 0.632f * Screen.height, 0.083f * Screen.width, 0.0823f * Screen.height);
                    break;
                case 2:
                    arrow = new Rect(0.638f * Screen.width, 0.651f * Screen.height, 0.083f * Screen.width, 0.0823f * Screen.height);
                    break;
                case 3:
                    arrow = new Rect(0.638f * Screen.width, 0.670f * Screen.height, 0.083f * Screen.width, 0.0823f * Screen.height);
                    break;
            }

            // Drawn only when both a current and a next value are shown, that is, for levels 1 to
            // 9.
            if (perkLevel > 0 && perkLevel < 10)
            {
                GUI.DrawTexture(arrow, greenArrow);
            }
            //end perks

            //button
            if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[activeSkillIndex] != 10)
            {
                if (Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].BlueOrbs >= skills.GetSkill(activeSkillIndex).prices[Game.PROFILES[Game.ACTIVE_PROFILE_INDEX].skillLevels[activeSkillIndex]])
                {
                    GUI.DrawTexture(new Rect(0.795f * Screen.width, 0.545f * Screen.height, 0.213f * Screen.width, 0.506f * Screen.height), buyButton);
                }
                else
                {
                    GUI.DrawTexture(new Rect(0.795f * Screen.width, 0.545f * Screen.height, 0.213f * Screen.width, 0.506f * Screen.height), lootMoreCoinsButton);
                }
            }
            //end button

            
        }
        //getMoreOrbs
        Color oldColor = GUI.color;
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, pulser.GetPulseFactor());
        GUI.Label(new Rect(Screen.width * 0.66f, Screen.height * 0.09f, Screen.width * 0.3f, Screen.height * 0.1f), Language.GETMOREORBS, getMoreStyle);
        GUI.color = oldColor;
        // Drawn inside the Inventory hit area tested in Update.
        GUI.Label(new Rect(Screen.width * 0.182f, Screen.height * 0.93f, Screen.width * 0.14f, Screen.height * 0.06f), Language.STATS, getMoreStyle);
        //end getMoreOrbs

        if (Game.TAPJOY_IS_ACTIVE)
        {
            // Fades the present icon with the same pulse, at the rect Update tests for opening the
            // featured app.
            Color g = GUI.color;
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, pulser.GetPulseFactor());
            GUI.DrawTexture(new Rect(Screen.width * 0.55f, Screen.height * 0.85f, Screen.width * 0.142f, Screen.height * 0.149f), present);
            GUI.color = g;
        }
    }

    /// <summary>
    /// Clears references and returns the selected character value, which the caller can pass to the
    /// next constructor. Update and OnGUI must not be called afterwards.
    /// </summary>
    public int Exit()
    {
        skills = null;

        backgroundTexture = null;
        portraits[0] = null;
        portraits[1] = null;
        portraits[2] = null;
        portraits[3] = null;
        portraits[4] = null;
        portraits[5] = null;
        buyButton = null;
        lootMoreCoinsButton = null;
        greenArrow = null;

        titleStyle = null;
        costStyle = null;
        rightRowStyle = null;
        levelNumberStyle = null;
        descriptionStyle = null;

        return (int)activeCharacter;
    }

}
