// Stands in for Unity's scene: builds in code what the game's scene and prefabs would hold, with
// blank placeholder sprites.
using UnityEngine;
using UnityEngine.UI;

public static class SceneBuilder
{
    /// <summary>
    /// The scene root, built inactive and then activated (Awake, OnEnable), ready for its first step.
    /// Places run Home, Yard, Gate, Village from left to right; NoEnergy leads home.
    /// </summary>
    public static GameObject Build()
    {
        // Root starts inactive, so the components added below get no Awake or OnEnable until root
        // is activated at the end.
        var root = new GameObject("Scene");
        root.SetActive(false);
        // The templates sit under their own inactive object outside root, so they never wake and
        // Descendants(root) never finds them.
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);

        var database = Add<GameItemDataBase>(root, "GameItemDataBase");
        foreach (var name in new[] { "Herb", "Pill", "Potion" })
        {
            database._Items.Add(new GameItem { Name = name, Image = Blank(name, 1) });
        }

        var balloon = Add<PatientBalloon>(prefabs, "Balloon");
        // The three balloon slots sit at x -0.5, 0 and 0.5 under the balloon.
        balloon._renderItem1 = Add<SpriteRenderer>(balloon.gameObject, "Item1", -0.5f);
        balloon._renderItem2 = Add<SpriteRenderer>(balloon.gameObject, "Item2");
        balloon._renderItem3 = Add<SpriteRenderer>(balloon.gameObject, "Item3", 0.5f);
        var patientRenderer = Add<SpriteRenderer>(prefabs, "Patient");
        // The patient's sprite is 1 wide and 2 high, twice an item's height.
        patientRenderer.sprite = Blank("Patient", 2);
        var patient = patientRenderer.gameObject.AddComponent<Patient>();
        patient.BalloonPivot = Child(patient.gameObject, "BalloonPivot", 0, 1.5f).transform;
        var cartEntry = Add<CartUIItem>(prefabs, "CartEntry");
        cartEntry._image = cartEntry.gameObject.AddComponent<Image>();

        var game = Add<GameManager>(root, "GameManager");
        game._skyAnimator = Add<Animator>(root, "Sky");
        game._balloonPrefab = balloon;
        var patients = Add<PatientManager>(root, "PatientManager");
        // These ids must match the village's _patientIds, because Place looks each patient up by
        // id. Bruno needs four items, herb twice, and has one day left.
        patients._patientData.Add(new PatientInfo { Id = "Ana", _daysLeft = 2, _itemIdOnCure = "potion", _needList = { "herb" }, Prefab = patient });
        patients._patientData.Add(new PatientInfo { Id = "Bruno", _daysLeft = 1, _itemIdOnCure = "herb", _needList = { "pill", "herb", "potion", "herb" }, Prefab = patient });

        var camera = Add<CameraManager>(root, "Camera");
        camera._leftPivot = Child(camera.gameObject, "LeftPivot", -8).transform;
        camera._rightPivot = Child(camera.gameObject, "RightPivot", 8).transform;
        camera._animatorManager = camera.gameObject.AddComponent<AnimatorManager>();
        // Idle is listed first, so the camera animator starts in Idle.
        camera.GetComponent<Animator>().states.AddRange(new[] { "Idle", "ChangePlace", "DayFinish" });
        Add<PlayerController>(root, "Player");

        var ui = Child(root, "UI");
        var cart = Add<CartManager>(ui, "CartPanel");
        cart._grid = Add<GridLayoutGroup>(cart.gameObject, "Grid");
        cart._prefab = cartEntry;
        var home = Add<HomeManager>(ui, "HomePanel");
        home._HerbButton = Icon(home.gameObject, "HerbButton");
        home._PillButton = Icon(home.gameObject, "PillButton");
        home._PotionButton = Icon(home.gameObject, "PotionButton");
        home._cartManager = cart;
        var hand = Add<UIInventory>(ui, "Hand");
        hand._grid = Add<GridLayoutGroup>(hand.gameObject, "Grid");
        hand._prefab = Icon(prefabs, "HandIcon");

        var places = Add<PlaceManager>(root, "PlaceManager");
        // Places are registered left to right as Home, Yard, Gate, Village, NoEnergy. Each names
        // its neighbours by id, with null at the ends.
        var homePlace = Place<HomePlace>(places, "Home", null, "Yard");
        homePlace._BedObject = SceneItem<BedScript>(homePlace, "Bed", -3).gameObject;
        SceneItem<HomeStorageItem>(homePlace, "Storage", 0)._manager = home;
        SceneItem<CartScript>(homePlace, "Cart", 3)._cartInventory = cart;
        SceneItem<GameSceneItem>(Place<Place>(places, "Yard", "Home", "Gate"), "Door", 3).PlaceToGo = "Home";
        SceneItem<GateScript>(Place<Place>(places, "Gate", "Yard", "Village"), "Gate", 0);
        var village = Place<Place>(places, "Village", "Gate", null);
        SceneItem<GameSceneItem>(village, "Well", 0, 3);
        // Slot i receives the i-th patient id, so _patientIds must not outnumber _slots, or
        // BuildSlots indexes past the list.
        village._slots.Add(Child(village.gameObject, "Slot1", -2).transform);
        village._slots.Add(Child(village.gameObject, "Slot2", 2).transform);
        village._patientIds.AddRange(new[] { "Ana", "Bruno" });
        // NoEnergy has no neighbours, and its WakeUp item leads home.
        SceneItem<GameSceneItem>(Place<Place>(places, "NoEnergy", null, null), "WakeUp", 0).PlaceToGo = "Home";

        // Activating root runs Awake and OnEnable down the tree but stops at each place, which
        // stays inactive until PlaceManager shows it; Start is not run here.
        root.SetActive(true);
        return root;
    }

    private static GameObject Child(GameObject parent, string name, float x = 0, float y = 0)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.transform.localPosition = new Vector3(x, y);
        return child;
    }

    private static T Add<T>(GameObject parent, string name, float x = 0, float y = 0) where T : Component, new()
    {
        return Child(parent, name, x, y).AddComponent<T>();
    }

    private static Sprite Blank(string name, float height)
    {
        // The bounds are centred on the origin, one unit wide and height units high.
        return new Sprite { name = name, bounds = new Bounds(Vector3.zero, new Vector3(1, height)) };
    }

    private static GameItemUI Icon(GameObject parent, string name)
    {
        var icon = Add<GameItemUI>(parent, name);
        icon._image = icon.gameObject.AddComponent<Image>();
        return icon;
    }

    /// <summary>
    /// The SpriteRenderer is added before T, with a 1 by 1 sprite named after the item.
    /// </summary>
    private static T SceneItem<T>(Place place, string name, float x, float y = 0) where T : GameSceneItem, new()
    {
        var item = Child(place.gameObject, name, x, y);
        item.AddComponent<SpriteRenderer>().sprite = Blank(name, 1);
        return item.AddComponent<T>();
    }

    private static T Place<T>(PlaceManager places, string name, string left, string right) where T : Place, new()
    {
        // The place becomes a sibling of PlaceManager under root, not its child, so PlaceManager
        // must already have a parent.
        var place = Add<T>(places.transform.parent.gameObject, name);
        // The place is deactivated at once so it stays hidden until shown; while root is inactive,
        // this runs no OnEnable.
        place.gameObject.SetActive(false);
        place._leftId = left;
        place._rightId = right;
        // List order matters: OnNormalDayFinish shows the first HomePlace in it.
        places._places.Add(place);
        return place;
    }
}
