/*
 * Pools game units of type T under one container GameObject. New units come from GameUnitCreater
 * and carry the pool's resource name. Hidden units are deactivated and moved under the container,
 * while shown units are only reactivated and stay under it.
 */
using Common.Pool;
using UnityEngine;
using UnityCommon;

public class GameUnitBasePool <T>:Pool<T> where T : UnitBase 
{
        public GameObject m_poolObject;
        string m_resourceName = string.Empty;
        public GameUnitBasePool(string name)
        {
                m_resourceName = name;
                m_poolObject = new GameObject();
         
                // For a type named Soldier in the global namespace and the name "01", the
                // container is named "Soldier01".
                m_poolObject.name = typeof(T).ToString()+name;
        }
      public  GameUnitBasePool()
        {
                m_poolObject = new GameObject();
        }
        protected override T Create()
        {
                T t = GameUnitCreater.CreateGameUnit<T>();
                t.m_resourceName = m_resourceName;
                return t;
        }
        protected override void Hide(T t)
        {
                t.gameObject.SetActive(false);
                t.gameObject.transform.parent = m_poolObject.transform;
        }

        protected override void Show(T t)
        {
                t.gameObject.SetActive(true);

        }
    

}
