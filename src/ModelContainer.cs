/*
 * Component that binds the child model named "tuzi" in Awake and forwards each frame's delta time
 * to a BaseActor. Until InitContainer supplies that actor, Update does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class ModelContainer : MonoBehaviour
    {
        protected GameObject mFBX;
        protected List<Material > mMaterials = new List<Material>();
        public GameObject Fbx { get { return mFBX; } set { this.mFBX = value; } }

        protected BaseActor m_baseActor;

        void Awake()
        {
            // transform.Find returns null when no direct child has this name, so this line throws
            // if "tuzi" is absent from the prefab.
            this.mFBX = this.gameObject.transform.Find("tuzi").gameObject;
        }

        public void InitContainer(BaseActor baseActor)
        {
            m_baseActor = baseActor;
        }

        Transform m_luoboTrans;

        public Transform luoboTrans
        {
            get
            {
                return m_luoboTrans;
            }
        }

        Transform m_flowerTrans;

        public Transform flowerTrans
        {
            get
            {
                return m_flowerTrans;
            }
        }

        // Update is called once per frame
        void Update()
        {
            // Ticking only starts after InitContainer, and passing null there stops it again.
            if (m_baseActor != null)
            {
                m_baseActor.OnUpdate(Time.deltaTime);
            }
        }
    }
