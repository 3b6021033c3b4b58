using UnityEngine;
using DG.Tweening;

public class MvButtonAnimation : MonoBehaviour
{
    public float MoveSpeed = 1;
    public Vector3 MoveSpace;

    Tweener _animLoop;

    // Use this for initialization
    void Start()
    {
        // Scales linearly from the current scale to 1.1 over one second and back, looping forever
        // (-1).
        _animLoop = transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 1).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
