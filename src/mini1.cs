    /*
     * Runs the first mini game. After a short delay it makes sixteen pieces draggable, and it
     * keeps a background grid scrolling in a loop. Once ChocolateCollider has counted sixteen
     * matches, it brings in the next button with a sound and particles.
     */
    using UnityEngine;
    public class mini1 : MonoBehaviour {

        /// <summary>
        /// This stays true until the finish sequence is scheduled; because Update checks it every
        /// frame, this ensures Step20 is invoked once.
        /// </summary>
        public bool pk;
        // Use this for initialization
        void Start () {
            pk = true;
            GameManager.Instance.LeftCount = 0;
            Invoke("addDrag1",0.25f);
        }
        public void addDrag1()
        {
            // Four loops over i = 1 to 4 give ch1 to ch4, b1 to b4, r1 to r4 and y1 to y4, which
            // is sixteen pieces and matches the LeftCount of 16 that Update waits for.
            for (int i = 1; i < 5; i++) {
                GameObject.Find ("ch"+i).AddComponent<mini1_Drag1>();
            }
            for (int i = 1; i < 5; i++) {
                GameObject.Find ("b"+i).AddComponent<mini1_Drag1>();
            }
            for (int i = 1; i < 5; i++) {
                GameObject.Find ("r"+i).AddComponent<mini1_Drag1>();
            }
            for (int i = 1; i < 5; i++) {
                GameObject.Find ("y"+i).AddComponent<mini1_Drag1>();
            }
        }

        public void Step20()
        {
            Debug.Log(" Next Button Comes in the Mini Game 1 ...... Matching Cakes ");
            // Together with the 1 s Invoke in Update, this means the next button starts moving 2 s
            // after the sixteenth match.
            Invoke("next1",1.0f);
        }
        public void next1()
        {
            particles();
            iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",4.085f,"y",-0.7f,"time",1.0f ,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
            // The ping-pong loop keeps the button scaling between its current size and 1.1.
            iTween.ScaleTo(GameObject.Find ("next"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce ,"loopType",iTween.LoopType.pingPong));

        }
        private void particles()
        {
            GameObject.Find("goodsound").GetComponent<AudioSource>().Play();
            GameObject.Find ("spiral10").GetComponent<ParticleSystem> ().Play ();
        }
        void play()
        {
            // This changes Level3Lock to 1 only when it is 0 and leaves any other stored value
            // alone; scene index 2 then loads.
            if (PlayerPrefs.GetInt ("Level3Lock") == 0) {
                PlayerPrefs.SetInt ("Level3Lock", 1);
            }
            Application.LoadLevel (2);
        }
        public void GridReset()
        {
            GameObject.Find ("Grid").transform.localPosition = new Vector3 (0f,0f,0);
        }
            
    /// <summary>
    /// MoveTo is issued while the grid has no tween, so the 15 second scroll runs to its end, where
    /// GridReset snaps the grid back to the origin, and then starts again.
    /// </summary>
    void Update () {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            if (GameObject.Find ("Grid").GetComponent<iTween> () == null) {
                iTween.MoveTo(GameObject.Find ("Grid"),iTween.Hash("x",0f,"y",38f,"time",15f,"delay",0.3f,"easeType",iTween.EaseType.linear,"oncomplete","GridReset","oncompletetarget",this.gameObject));
            }

        if (pk == true && GameManager.Instance.LeftCount == 16) {
            pk = false;
            GameManager.Instance.LeftCount = 0;
            Invoke ("Step20", 1.0f);
        }

        }
    }
