using UnityEngine;

/// <summary>
/// Assigns textures to shared materials and shows only the main menu at scene start.
/// </summary>
public class SceneManagetScriptLB : MonoBehaviour {
    public GameObject levelSelection;
    public GameObject BusSelection;
    public GameObject MainMenu;
    public Texture mainTxr; //---------old main building
	public Texture mainTxr2; //-----new main building
	public Texture dirttexr;//-----air port building
    public Texture road;
    public Texture rock;
    public Material material1;
    public Material material2;
	public Material material3;//---airport building materieal
    public Material materialrock;
    public Material materialrock1;
    public Material materialroad;
    
    void Awake()
    {
      
    }
    // Use this for initialization
    void Start ()
    {
        /* ------1
       	this objects don't use render.material.texture = txr; method
				meshes with multiple materials would not have their other materials replaced so eventually you would end up with a mixed bag and only some of the materials changed*/

        material1.mainTexture = mainTxr;
        // Setting mainTexture on the shared material asset changes every renderer using it, and in
        // the editor the change persists in the asset after play stops.
        material2.mainTexture = mainTxr2;
		material3.mainTexture = dirttexr;
		materialrock.mainTexture=rock;
		materialrock1.mainTexture=rock;
		materialroad.mainTexture =road;
        // Only the main menu panel starts visible; the two selection panels are hidden until
        // opened.
        BusSelection.SetActive(false);
        levelSelection.SetActive(false);
        MainMenu.SetActive(true);
    }
}
