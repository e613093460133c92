using UnityEngine;

namespace UnitySampleAssets.Effects
{
    public class scriptcrash : MonoBehaviour
    {

        public Transform[] childs;
        /// <summary>
        /// Static, so it is shared by every crash object. While it is set, each active instance
        /// writes its slowTime as the time scale every frame; time() sets it back to 1 once.
        /// </summary>
        public static bool slowTimeMode = false;
        public float slowTime = 0.3f;
        public GameObject particles;
        public GameObject particles1;
        public GameObject PCamera;
        public GameObject MCamera;
        void Start()
        {

        }

        void Update()
        {
            if (slowTimeMode)
            {
                Time.timeScale = slowTime;
            }
        }
        void OnCollisionEnter(Collision other)
        {
            if (other.gameObject.tag == "Player")
            {
                // Each detached child gets its own Rigidbody, so the pieces fall apart under
                // physics.
                foreach (var c in childs)
                {
                    c.transform.parent = null;
                    c.gameObject.AddComponent<Rigidbody>();

                }
                particles.SetActive(true);
                particles1.SetActive(true);
                MCamera.SetActive(false);
                PCamera.SetActive(true);
                slowTimeMode = true;
                // The delay runs in scaled time. At 0.3 scale, 0.5 s of game time is about 1.67 s
                // of real time.
                Invoke("time", 0.5f);

            }

        }
        public void time()
        {
            slowTimeMode = false;
            Time.timeScale = 1f;
        }
    }
}
