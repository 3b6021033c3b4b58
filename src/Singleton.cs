/*
 * Gives each MonoBehaviour subclass T one shared static instance. The Instance getter searches the
 * scene when nothing is stored. Awake registers the first object and reports any extra ones.
 * OnDestroy clears the slot so that a later object can take it.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static   T _instance;
   
    public static T Instance
    {
        get
        {
            //检查空引用
            if (_instance == null)
            {
                _instance = (T)FindObjectOfType(typeof(T));
                //判断是不是还是为空
                if (_instance == null)
                {
                }
            }
            return _instance;
        }
        set
        {
            // A non-null value cannot replace an instance that is already stored; only null can
            // clear it first.
            if (_instance == null || value == null)
            {
                _instance = value;
            }
        }
    }
    /// <summary>
    /// Reads the field directly, so unlike Instance it never searches the scene.
    /// </summary>
    public static bool InstanceIsNull()
    {
        if (_instance == null)
        {
            return true;
        }
        return false;
    }

    public static bool activeSelf
    {
        get { return Instance.gameObject.activeSelf; }
        set { Instance.gameObject.SetActive(value); }
    }

    public static bool Enabled
    {
        get {  return Instance.enabled; }
        set
        {
            T ins = Instance;
            if (value)
            {
                ins.enabled = true;
            }
            else
            {
                ins.enabled = false;
            }
        }
    }
    protected virtual void Awake()
    {
        // The getter may already have found this object by searching, and in that case nothing
        // more is set.
        if (Instance != null)
        {
            if (Instance != this)
            {
                Debug.LogError(GetType() + " 多个实例存在！");
            }
            return;
        }

        Instance = this as T;

    }
    protected virtual void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

}
