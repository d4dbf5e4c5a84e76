/*
 * Starts a full or additive scene load and polls in Update, running the caller's callback once
 * Unity reports that load finished. Each kind holds one pending operation and one callback, so a
 * second call of the same kind replaces the first.
 */
using UnityEngine;
using SingleInstance;
namespace Scene
{
    public class SceneLoader : MonoSingleInstanceDontDestroy<SceneLoader>
    {
        private AsyncOperation m_loadingLevel = null;
        private System.Action m_completeAction = null;

        private AsyncOperation m_addLevel = null;
        private System.Action m_completeAddAction = null;

        public void LoadScene(string str, System.Action action)
        {
            m_loadingLevel = Application.LoadLevelAsync(str);
            m_completeAction = action;
            // The shared loading flag is reset to 0 only for full loads; additive loads leave it
            // alone.
            LoadingData.instance.isLoadingComplete = 0;
        }

        public void AddScene(string str, System.Action action)
        {
            m_addLevel = Application.LoadLevelAdditiveAsync(str);
            m_completeAddAction = action;
        }

        void Update()
        {
            // Fires once the load is done with progress past 0.95, then clears both fields so the
            // callback runs only once.
            if (m_loadingLevel != null && m_loadingLevel.isDone && m_loadingLevel.progress > 0.95f && m_completeAction != null)
            {
                m_completeAction();
                m_loadingLevel = null;
                m_completeAction = null;
            }

            if (m_addLevel != null && m_addLevel.isDone && m_addLevel.progress > 0.95f && m_completeAddAction != null)
            {
                m_completeAddAction();
                m_addLevel = null;
                m_completeAddAction = null;
            }

        }

        void FixedUpdate()
        {
            // When neither callback is pending, the loader destroys its own GameObject; this is
            // checked on every physics step.
            if (m_completeAction == null && m_completeAddAction == null)
            {
                GameObject.Destroy(gameObject);
            }
        }
    }
}
