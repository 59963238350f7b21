/*
 * Builds the camera and the HUD under it: the canvas, the button prefabs for weapons, formations
 * and menus, the tooltip, combat log, dialogue box, character sheet, pause overlay, and the
 * game-over and lore panels. Every UI piece comes from HudNode, which gives it a RectTransform
 * sized in world units. HudImage, HudText and HudBox then add an image, a text or a collider
 * matching that size. Most pieces act only through listener components, which hook game events to
 * HideUIElementsSO methods or to their own scripts by method name. BuildCamera must run before
 * BuildHud, which parents everything to the camera and only then activates it.
 */
using CodeMonkey.MonoBehaviours;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The camera, the EventSystem and the HUD. The HUD canvas is a child of the camera and its UI units are world units:
/// at scale 1 the camera view is 10 units tall, and the Canvas (Screen Space - Camera) keeps that while the camera zooms.
/// </summary>
public static partial class LevelOne
{
    /// <summary>
    /// Set by BuildCamera; BuildHud parents the HUD to it and activates it at the end.
    /// </summary>
    static GameObject mainCamera;
    /// <summary>
    /// The HUD canvas root; BuildCharacterSheet parents the sheet to it, so it must be set first.
    /// </summary>
    static GameObject hud;
    /// <summary>
    /// Built once in BuildHud from ProfilePrefab.
    /// </summary>
    static GameObject profilePrefab;
    /// <summary>
    /// Panel made and deactivated in BuildHud, then handed to TPK_Check as gameOver in
    /// GameStateManager, so BuildHud must run first.
    /// </summary>
    static GameObject gameOverPanel;

    static void BuildCamera()
    {
        mainCamera = new GameObject("Main Camera");
        // Kept inactive while components and the HUD are added, so their Awake and OnEnable wait
        // until BuildHud activates the camera with everything in place.
        mainCamera.SetActive(false);
        mainCamera.tag = "MainCamera";
        // At z -10 the camera stays in front of the 2D scene at z 0.
        mainCamera.transform.position = new Vector3(0, 0, -10);
        mainCamera.AddComponent<Camera>().orthographicSize = 5;
        CameraFollow follow = mainCamera.AddComponent<CameraFollow>();
        CameraController controller = mainCamera.AddComponent<CameraController>();
        Add<GameHandler_Setup>(mainCamera, ("cameraFollow", follow));
        // Ending a dialogue calls the controller's EndDialogueCamera.
        Add<DialogueEnd_GE_Listener>(mainCamera).dialogueResponse.AddListener(controller, "EndDialogueCamera", null);
    }

    static void BuildHud()
    {
        // One selection list shared by the button prefabs, their tooltips and ammo counters, and
        // the character sheet.
        ListSO selected = Kit.Asset<ListSO>("unitsSelected");
        Kit.Set(Kit.Asset<HideUIElementsSO>(), "withSanguinius", Kit.Asset<ListSO>("withSanguinius"));

        // 17.8 x 10 is a 16:9 frame 10 units tall, centred on the camera.
        hud = HudNode("HUD", mainCamera, 0, 0, 17.8f, 10);
        // z 10 places the canvas 10 units in front of the camera at z -10, on the scene's z 0
        // plane.
        hud.transform.localPosition = new Vector3(0, 0, 10);
        Canvas canvas = hud.AddComponent<Canvas>();
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        canvas.worldCamera = mainCamera.GetComponent<Camera>();
        // The profiles container sits at the top-left corner: x -8.8 is just inside the 8.9
        // half-width, and y 5.36 is just past the 5 half-height.
        hud.AddComponent<GlobalRefs>().marineProfiles = HudNode("UI_MarineProfiles", hud, -8.8f, 5.36f, 1, 1);
        // SpawnUIButtons gets three containers: buttons just above centre, AI at the top right,
        // formations at the bottom right. It also gets the prefab set built by ButtonPrefabs.
        Add<SpawnUIButtons>(hud, ("uiObj", HudNode("UI_Buttons", hud, 0, 0.4f, 1, 1)), ("aiObj", HudNode("UI_AI", hud, 7.6f, 4.5f, 1, 1)),
            ("formationObj", HudNode("UI_Formations", hud, 5.55f, -4.46f, 1, 1)), ("coordinates", Kit.Asset<UIElementCoordinatesSO>()),
            ("uiBtnSO", ButtonPrefabs(selected)));
        profilePrefab = ProfilePrefab();

        // One shared tooltip: a 3 x 1 background holding its text and a LayoutElement; its text
        // wraps at 80 characters.
        GameObject tip = HudNode("Tooltip", hud, 0, 0, 3, 1);
        HudImage(tip, null);
        Tooltip tooltip = tip.AddComponent<Tooltip>();
        tooltip.content = HudText("Tooltip Text", tip, 0, 0, 3, 1);
        tooltip.layout = tip.AddComponent<LayoutElement>();
        tooltip.characterWrapLimit = 80;
        hud.AddComponent<TooltipSystem>().tooltip = tooltip;

        HideUIElementsSO hui = Kit.Asset<HideUIElementsSO>();
        // Combat log in the lower right, carrying LoreClickable with the LoreManagerSO and
        // ScrollBarClick with the scroll and powerFist textures.
        GameObject combatLog = HudText("Combat Log", hud, 5.9f, -2.7f, 5.5f, 2.4f).gameObject;
        Add<LoreClickable>(combatLog, ("loreManager", Kit.Asset<LoreManagerSO>()));
        Add<ScrollBarClick>(combatLog, ("scroll", Texture2D.Create("scroll")), ("powerFist", Texture2D.Create("powerFist")));

        // The box's image, collider and text all start disabled; only the HideUIElementsSO calls
        // below change them.
        GameObject dialogueBox = HudNode("Dialogue Box", hud, 0, 3.6f, 8, 2.2f);
        HudImage(dialogueBox, "dialogue_box").enabled = false;
        HudBox(dialogueBox).enabled = false;
        HudText("Dialogue Text", dialogueBox, 0, 0, 7.6f, 2).enabled = false;
        // Hidden on a hide event or when a dialogue ends, revealed on a reveal event or when a
        // dialogue starts; each call passes the box itself as its argument.
        Add<HideDialogueBox_GE_Listener>(dialogueBox).hideResponse.AddListener(hui, "HideDialogueBox", dialogueBox);
        Add<DialogueEnd_GE_Listener>(dialogueBox).dialogueResponse.AddListener(hui, "HideDialogueBox", dialogueBox);
        Add<RevealUI_GE_Listener>(dialogueBox).reavealResponse.AddListener(hui, "RevealDialogueBox", dialogueBox);
        Add<DialogueStart_GE_Listener>(dialogueBox).dialogueResponse.AddListener(hui, "RevealDialogueBox", dialogueBox);

        // Uses the same selection list as the weapon buttons.
        BuildCharacterSheet(selected);

        // Full-frame overlay, the same 17.8 x 10 as the HUD, handled by PauseCanvas.PauseFunction
        // on each pause event.
        GameObject pause = HudNode("Pause Canvas", hud, 0, 0, 17.8f, 10);
        pause.AddComponent<SpriteRenderer>().sprite = Sprite.Create("pause_overlay");
        Add<Pause_GE_Listener>(pause).pauseResponse.AddListener(pause.AddComponent<PauseCanvas>(), "PauseFunction", null);

        // Filled first, then deactivated; TPK_Check receives it in GameStateManager.
        gameOverPanel = HudNode("Game Over Panel", hud, 0, 0, 6, 3);
        HudImage(gameOverPanel, "game_over");
        HudText("Game Over Text", gameOverPanel, 0, 0, 5, 1).text = "Game Over";
        gameOverPanel.SetActive(false);

        // Active at start so ClosePanel.Start finds it; the SceneLoad raise at the end of the first frame closes it.
        GameObject lore = HudNode("Lore Panel", hud, 0, 0, 6, 4);
        HudImage(lore, "lore_panel");
        // PopupPanel gets the name, description and image fields; the image sits at the panel's
        // top left.
        Add<PopupPanel>(lore, ("nameText", HudText("Lore Name", lore, 0, 1.6f, 5, 0.4f)),
            ("descriptionText", HudText("Lore Description", lore, 0, 0, 5, 2.5f)), ("image", HudImage(HudNode("Lore Image", lore, -2.2f, 1.6f, 1, 1), null)));
        // Close button in the panel's top-right corner; its collider matches its 0.4 x 0.4 size.
        GameObject close = HudNode("Close Button", lore, 2.7f, 1.7f, 0.4f, 0.4f);
        HudImage(close, "close");
        HudBox(close);
        close.AddComponent<Button>().onClick.AddListener(close.AddComponent<ClosePanel>(), "CloseLorePanel", null);
        Add<SceneLoad_GE_Listener>(lore).loadingResponse.AddListener(hui, "DisableElement", lore);

        // Activating the camera now starts every component under it, all of them already wired.
        mainCamera.SetActive(true);
        // UI Button clicks need an EventSystem in the scene.
        new GameObject("EventSystem").AddComponent<EventSystem>();
    }

    /// <summary>
    /// Fills the shared UIButtonsSO with one prefab per slot; melee is the only weapon button
    /// without an ammo counter.
    /// </summary>
    static UIButtonsSO ButtonPrefabs(ListSO selected)
    {
        UIButtonsSO so = Kit.Asset<UIButtonsSO>();
        so.meleeBtn = WeaponButton<MeleeTooltip>("Melee Button", "melee", selected, false);
        so.rifleBtn = WeaponButton<RifleTooltip>("Rifle Button", "rifle", selected, true);
        so.pistolBtn = WeaponButton<PistolTooltip>("Pistol Button", "pistol", selected, true);
        so.wo1Btn = WeaponButton<WO1Tooltip>("Weapon Option 1 Button", "wo1", selected, true);
        so.wo2Btn = WeaponButton<WO2Tooltip>("Weapon Option 2 Button", "wo2", selected, true);
        so.wo3Btn = WeaponButton<WO3Tooltip>("Weapon Option 3 Button", "wo3", selected, true);
        so.grenadeBtn = WeaponButton<GrenadeTooltip>("Grenade Button", "grenade", selected, true);
        so.dlForm = FormationButton("Double Line");
        so.pnForm = FormationButton("Pentagon");
        so.pyForm = FormationButton("Pyramid");
        // Menu and Tyranid Synapse pass no target, so they get no Button component and no click
        // action here.
        so.menuBtn = ButtonPrefab("Menu Button", "HideMenuBtn", "RevealMenuBtn", null, null);
        // Pause clicks call PauseGameSO.PauseRaise and Marine AI clicks call
        // GameStatesSO.SetMarineAI; both AI buttons share the same hide and reveal methods.
        so.pauseBtn = ButtonPrefab("Pause Button", "HidePauseBtn", "RevealPauseBtn", Kit.Asset<PauseGameSO>(), "PauseRaise");
        so.marineAIBtn = ButtonPrefab("Marine AI", "HideAIBtn", "RevealAIBtn", Kit.Asset<GameStatesSO>(), "SetMarineAI");
        so.synpaseBtn = ButtonPrefab("Tyranid Synapse", "HideAIBtn", "RevealAIBtn", null, null);
        return so;
    }

    // An 0.8 x 0.8 clickable prefab, hidden and revealed with the rest of the UI by the HideUIElementsSO methods named.
    static GameObject ButtonPrefab(string name, string hide, string reveal, UnityEngine.Object target, string onClick)
    {
        // With no parent, each button is its own prefab root; its image takes the button's name as
        // the sprite name.
        GameObject b = HudNode(name, null, 0, 0, 0.8f, 0.8f);
        HudImage(b, name);
        HudBox(b);
        HideUIElementsSO hui = Kit.Asset<HideUIElementsSO>();
        Add<HideRestOfUI_GE_Listener>(b).hideResponse.AddListener(hui, hide, b);
        Add<RevealUI_GE_Listener>(b).reavealResponse.AddListener(hui, reveal, b);
        // A Button is added here only when there is a target. WeaponButton and FormationButton
        // pass none and add their own Button, so no button gets two.
        if (target != null)
        {
            b.AddComponent<Button>().onClick.AddListener(target, onClick, null);
        }
        return b;
    }

    /// <summary>
    /// A weapon slot button. TTip is that slot's tooltip script, and key prefixes the name of the
    /// highlight child.
    /// </summary>
    static GameObject WeaponButton<TTip>(string name, string key, ListSO selected, bool ammo) where TTip : MonoBehaviour
    {
        GameObject b = ButtonPrefab(name, "HideWeaponButton", "RevealWeaponButton", null, null);
        // WeaponButtonClicked gets the click event asset, the button itself, the game states and
        // the selection; its LoadoutUpdate runs on every click.
        WeaponButtonClicked click = Add<WeaponButtonClicked>(b, ("btnClick", Kit.Asset<ButtonClick_GE>()), ("button", b),
            ("gameStates", Kit.Asset<GameStatesSO>()), ("unitsSelected", selected));
        b.AddComponent<Button>().onClick.AddListener(click, "LoadoutUpdate", null);
        Add<TTip>(b, ("unitsSelected", selected));
        // On each scene load, SceneLoadingSO.ButtonBackgrounds receives this button.
        Add<SceneLoad_GE_Listener>(b).loadingResponse.AddListener(Kit.Asset<SceneLoadingSO>(), "ButtonBackgrounds", b);

        // A highlight layer the size of the button, switched by
        // LoadoutHighlightButton.SetHighlight on loadout-highlight events.
        GameObject background = HudNode(key + "Background", b, 0, 0, 0.8f, 0.8f);
        HudImage(background, "highlight");
        Add<LoadoutHighlight_GE_Listener>(background).loadoutResponse.AddListener(background.AddComponent<LoadoutHighlightButton>().SetHighlight);
        if (ammo)
        {
            // Ammo text in the lower-right corner: 0.25 from the centre keeps it inside the 0.4
            // half-size.
            GameObject text = HudText("Ammo", b, 0.25f, -0.25f, 0.3f, 0.3f).gameObject;
            AmmoCounter counter = Add<AmmoCounter>(text, ("unitsSelected", selected));
            // Shown on ammo depletion or when a single marine is selected; hidden when several
            // marines are selected or all are deselected.
            Add<AmmoDepletion_GE_Listener>(text).ammoDepResponse.AddListener(counter, "TurnMeOn", null);
            Add<SingleMarineUI_GE_Listener>(text).iconResponse.AddListener(counter, "TurnMeOn", null);
            Add<MultipleMarineUI_GE_Listener>(text).iconResponse.AddListener(counter, "TurnMeOff", null);
            Add<DeselectAll_GE_Listener>(text).deselectedResponse.AddListener(counter, "TurnMeOff", null);
        }
        return b;
    }

    static GameObject FormationButton(string name)
    {
        GameObject b = ButtonPrefab(name, "HideFormationBtn", "RevealFormationBtn", null, null);
        // A click raises Formation_GE with the button's own name, so "Double Line", "Pentagon" or
        // "Pyramid" is passed on. RotateFormations gives SetActiveFormation the same kind of value
        // on scene load.
        b.AddComponent<Button>().onClick.AddListener(Kit.Asset<Formation_GE>(), "Raise", name);
        Add<SceneLoad_GE_Listener>(b).loadingResponse.AddListener(Kit.Asset<SceneLoadingSO>(), "FormationSet", b);
        // A formation marker sprite covers the whole button.
        HudNode("Marker", b, 0, 0, 0.8f, 0.8f).AddComponent<SpriteRenderer>().sprite = Sprite.Create("formation_marker");
        return b;
    }

    // Children in the order the code reads them: 0 head, 1 arm, 2 chest health; 3 selection frame; 4 portrait (child: blood); 5 context (armour text).
    static GameObject ProfilePrefab()
    {
        // Prefab root, 1.8 x 1.3, tagged Profile. A click raises ProfileClick_GE with p, and
        // LeftClickInput.ProfileClick listens for that event.
        GameObject p = HudNode("Profile", null, 0, 0, 1.8f, 1.3f);
        p.tag = "Profile";
        HudBox(p);
        p.AddComponent<Profile>();
        p.AddComponent<Button>().onClick.AddListener(Kit.Asset<ProfileClick_GE>(), "Raise", p);
        HideUIElementsSO hui = Kit.Asset<HideUIElementsSO>();
        Add<HideRestOfUI_GE_Listener>(p).hideResponse.AddListener(hui, "HideProfile", p);
        Add<RevealUI_GE_Listener>(p).reavealResponse.AddListener(hui, "RevealProfile", p);
        // All six layers are full size and stacked; the loop order fixes the child indexes that
        // GetChild reads below.
        foreach (string part in new[] { "Head", "Arm", "Chest", "Selected Border", "Portrait", "Context" })
        {
            HudImage(HudNode(part, p, 0, 0, 1.8f, 1.3f), null);
        }
        GameObject portrait = p.transform.GetChild(4).gameObject;
        // The blood overlay is a child of the portrait, so it follows the portrait's position and
        // active state.
        HudImage(HudNode("Blood", portrait, 0, 0, 1.8f, 1.3f), "blood");
        Add<DragImage>(portrait);
        // Armour text in the lower-right corner of the context layer.
        HudText("Armor", p.transform.GetChild(5).gameObject, 0.6f, -0.7f, 0.5f, 0.3f);
        return p;
    }

    static void BuildCharacterSheet(ListSO selected)
    {
        // Child of hud, so BuildHud must have set hud before calling this.
        GameObject cs = HudNode("Character Sheet", hud, 0, 0.3f, 12, 7.5f);
        HudImage(cs, "character_sheet");
        HudBox(cs);
        CharacterSheet sheet = Add<CharacterSheet>(cs, ("unitsSelected", selected));
        sheet.updateSheet = Kit.Asset<UpdateCharSheet_GE>();
        sheet.populateCS = Kit.Asset<PopulateCS_GE>();
        // Character-sheet events run CharacterSheetCheck, and the start of a dialogue runs
        // TurnOffForDialogue.
        Add<CharSheet_GE_Listener>(cs).sheetResponse.AddListener(sheet, "CharacterSheetCheck", null);
        Add<DialogueStart_GE_Listener>(cs).dialogueResponse.AddListener(sheet, "TurnOffForDialogue", null);
        Add<AIToggle_GE_Listener>(cs).toggleResponse.AddListener(sheet.MarineAIToggle);
        // The single update event refreshes every panel added below; populate reaches only the
        // five profile slots.
        var update = Add<UpdateCharSheet_GE_Listener>(cs).updateResponse;
        var populate = Add<PopulateCS_GE_Listener>(cs).populateResponse;

        GameObject main = HudNode("Main Profile", cs, -4.5f, 1, 2.5f, 3.5f);
        HudImage(main, null);
        update.AddListener(Add<MainProfile_CS>(main, ("unitsSelected", selected)).UpdateMainProfile);
        // Stats bar across the top of the sheet, refreshed with the other panels.
        update.AddListener(HudText("Stats Bar", cs, 0, 3.3f, 8, 0.4f).gameObject.AddComponent<StatsBarCS>().UpdateStats);

        GameObject weapons = HudNode("Weapons", cs, 1, 1.2f, 4, 3.5f);
        update.AddListener(Add<Weapons_CS>(weapons, ("blankSprite", Sprite.Create("blank"))).UpdateWeapons);
        // Row y is 1.5 - 0.5 i, from Melee at 1.5 down to Grenade at -1.5. Each row has an image
        // at its left, then cooldown, damage and crit texts.
        string[] rows = { "Melee", "Rifle", "Pistol", "Weapon Option 1", "Weapon Option 2", "Weapon Option 3", "Grenade" };
        for (int i = 0; i < rows.Length; i++)
        {
            GameObject row = HudText(rows[i], weapons, 0, 1.5f - 0.5f * i, 4, 0.4f).gameObject;
            HudImage(HudNode(rows[i] + " Image", row, -1.7f, 0, 0.4f, 0.4f), null);
            HudText(rows[i] + " Cooldown", row, 0.5f, 0, 1, 0.4f);
            HudText(rows[i] + " Damage", row, 1.2f, 0, 1, 0.4f);
            HudText(rows[i] + " Crit", row, 1.8f, 0, 1, 0.4f);
        }

        GameObject wounds = HudNode("Wounds", cs, 4.5f, 1.2f, 2.5f, 3.5f);
        Wounds_CS woundsCS = wounds.AddComponent<Wounds_CS>();
        // Parallel arrays: parts[i] names the Wounds_CS field for a row and texts[i] the field for
        // its effect text (arms pairs with armText, legs with legText).
        string[] parts = { "head", "torso", "arms", "legs" }, texts = { "headText", "torsoText", "armText", "legText" };
        for (int i = 0; i < parts.Length; i++)
        {
            // Rows sit at y 1.5, 0.5, -0.5 and -1.5, each with its effect text 0.3 below.
            GameObject part = HudNode(parts[i] + " Wounds", wounds, 0, 1.5f - i, 2.5f, 0.4f);
            for (int k = 1; k <= 3; k++)
            {
                // Three wound marks at x -0.6, -0.2 and 0.2.
                HudImage(HudNode(parts[i] + " Wound " + k, part, -1 + 0.4f * k, 0, 0.3f, 0.3f), "wound");
            }
            Kit.Set(woundsCS, parts[i], part);
            Kit.Set(woundsCS, texts[i], HudText(parts[i] + " Effect", wounds, 0, 1.2f - i, 2.5f, 0.3f).gameObject);
        }
        update.AddListener(woundsCS.UpdateWounds);
        update.AddListener(HudText("Name Plate", cs, -4.5f, 3.3f, 2.5f, 0.4f).gameObject.AddComponent<NamePlate>().UpdateName);

        TextMeshProUGUI loreText = HudText("Lore Text", cs, 2.5f, -1.8f, 6, 1.8f);
        Add<LoreClickable>(loreText.gameObject, ("loreManager", Kit.Asset<LoreManagerSO>()));
        update.AddListener(Add<Lore_CS>(loreText.gameObject, ("loreManager", Kit.Asset<LoreManagerSO>()), ("textMesh", loreText)).UpdateLoreCS);

        // The toggle's click calls ToggleClicked, and aiCS holds the AIToggle_GE asset; the
        // sheet's AIToggle_GE_Listener calls MarineAIToggle.
        GameObject ai = HudNode("Marine AI Toggle", cs, -4.5f, -1.2f, 0.4f, 0.4f);
        HudBox(ai);
        MarineAI_CS aiCS = ai.AddComponent<MarineAI_CS>();
        aiCS.toggleAI = Kit.Asset<AIToggle_GE>();
        ai.AddComponent<Button>().onClick.AddListener(aiCS, "ToggleClicked", null);
        HudImage(HudNode("Checkmark", ai, 0, 0, 0.4f, 0.4f), "checkmark");
        update.AddListener(aiCS.UpdateMarineAI);

        // Children of Wounds alternate between row and effect text (head row 0, head effect 1,
        // torso row 2), so index 2 is the torso row. Reordering the loop above moves it.
        GameObject torso = wounds.transform.GetChild(2).gameObject;
        update.AddListener(torso.AddComponent<TorsoWoundsTooltip>().UpdateMarine);
        update.AddListener(sheet.SelectedMarine);

        for (int i = 1; i <= 5; i++)
        {
            // Slots 1 to 5 sit at x -4.8, -3.6, -2.4, -1.2 and 0 along the sheet's bottom. Each
            // has a clickable image with a frame over it and a separate background.
            GameObject slot = HudNode("CS Profile " + i, cs, -6 + 1.2f * i, -3.2f, 1, 1);
            GameObject image = HudNode("CS Profile " + i + " Image", slot, 0, 0, 1, 1);
            HudImage(image, null);
            HudBox(image);
            HudImage(HudNode("CS Profile " + i + " Frame", image, 0, 0, 1, 1), null);
            GameObject background = HudNode("CS Profile " + i + " Background", slot, 0, 0, 1, 1);
            HudImage(background, null);
            // Profile_CS gets its slot number counting from 1, the shared lists, the shield sprite
            // and the update event asset.
            Profile_CS profileCS = Add<Profile_CS>(slot, ("imageObj", image), ("backgroundObj", background), ("unitList", Kit.Asset<ListSO>("unitList")),
                ("unitsSelected", selected), ("profileCS", Kit.Asset<ListSO>("profileCS")), ("specDutyList", Kit.Asset<ListSO>("specDutyList")),
                ("shieldOfSanguinius", Sprite.Create("shield_of_sanguinius")), ("slotNum", i), ("updateGE", Kit.Asset<UpdateCharSheet_GE>()));
            slot.AddComponent<Button>().onClick.AddListener(profileCS, "ProfileClicked", null);
            populate.AddListener(profileCS.PopulateProfile);
            update.AddListener(profileCS.UpdateProfile);
        }

        GameObject inventory = HudNode("Inventory", cs, -1.5f, -1.2f, 3, 0.5f);
        Inventory_CS inventoryCS = Add<Inventory_CS>(inventory, ("inventorySO", Kit.Asset<InventorySO>()));
        for (int i = 1; i <= 6; i++)
        {
            // Six slots from x -1.25 to 1.25 in steps of 0.5; both the slot fields and slotNum
            // count from 1.
            GameObject slot = HudNode("Inventory Slot " + i, inventory, -1.75f + 0.5f * i, 0, 0.45f, 0.45f);
            HudImage(slot, null);
            Add<InventoryTooltip>(slot, ("inventorySO", Kit.Asset<InventorySO>()), ("slotNum", i));
            Kit.Set(inventoryCS, "slot" + i, slot);
        }
        // PopulateInventory runs on every sheet update.
        update.AddListener(inventoryCS, "PopulateInventory", null);
    }

    // A UI object on layer "UI"; with no parent it is a prefab root.
    static GameObject HudNode(string name, GameObject parent, float x, float y, float width, float height)
    {
        GameObject go = parent == null ? GameObject.CreatePrefab(name) : new GameObject(name);
        RectTransform rect = go.AddComponent<RectTransform>();
        if (parent != null)
        {
            // Parented without keeping world position; the position and size set next are local to
            // the parent, in world units.
            rect.SetParent(parent.transform, false);
        }
        rect.localPosition = new Vector3(x, y, 0);
        rect.sizeDelta = new Vector2(width, height);
        go.layer = LayerMask.NameToLayer("UI");
        return go;
    }

    static TextMeshProUGUI HudText(string name, GameObject parent, float x, float y, float width, float height)
    {
        return HudNode(name, parent, x, y, width, height).AddComponent<TextMeshProUGUI>();
    }

    static Image HudImage(GameObject go, string sprite)
    {
        Image image = go.AddComponent<Image>();
        // A null name leaves the image without a sprite.
        image.sprite = sprite == null ? null : Sprite.Create(sprite);
        return image;
    }

    static BoxCollider2D HudBox(GameObject go)
    {
        BoxCollider2D box = go.AddComponent<BoxCollider2D>();
        // Sized from the rect's current sizeDelta, so it must come after HudNode and does not
        // follow later size changes.
        box.size = ((RectTransform)go.transform).sizeDelta;
        return box;
    }
}
