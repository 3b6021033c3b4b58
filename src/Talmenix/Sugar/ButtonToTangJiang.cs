/*
 * Tints the first child of TanGJiang from a shared colour list and plays the button's effects.
 * Start also subscribes to a ChengXingManagerNew event so the manager can enable or disable this
 * object's BoxCollider. PlayEffect fires the GuanDao animation for this ID and gives YeTi the
 * tint. Half a second later, ShowEffect shows the particle object in the same colour and hides it
 * after one second.
 */
using UnityEngine;

namespace Talmenix.Sugar
{
    public class ButtonToTangJiang : MonoBehaviour
    {
        public int ID;
        public GameObject TanGJiang;
        public GameObject ChuTangKou;
        public GameObject GuanDao;
        public int ShengYuTangJiang = 0;

        public GameObject Effect;
        public GameObject BtnEffect;
        public GameObject YeTi;
        RaycastHit hitInfo;

        void Start()
        {
            // ID is 1-based, so ID 1 reads list index 0.
            TanGJiang.transform.GetChild(0).GetComponent<Renderer>().material.color = (Scene_Two_JiaoBanData.WanWater_Color_list[ID - 1]);

            ChengXingManagerNew.Instance.TangJiangButtonEvent += HandleButtonEvent;

        }

        public GameObject effect;

        public void ShowBtnEffect()
        {
            // Switching off before on restarts the effect object even when it is already active.
            effect.gameObject.SetActive(false);
            effect.gameObject.SetActive(true);
        }

        public void CancelBtnEffect()
        {
            effect.gameObject.SetActive(false);
        }

        #region Private Method

        private void HandleButtonEvent(bool colliderEnable)
        {
            var boxCollider = gameObject.GetComponent<BoxCollider>();
            boxCollider.enabled = colliderEnable;
        }

        #endregion

        public void PlayEffect()
        {

            Animator anim = GuanDao.GetComponent<Animator>();
            // The trigger name is built from ID, so ID 2 fires "TangJiang2".
            anim.SetTrigger("TangJiang" + ID);
            anim.speed = 2f;

            Color color = TanGJiang.transform.GetChild(0).GetComponent<Renderer>().material.color;
            // Alpha is forced to 1 so the copied colour is opaque whatever the list alpha.
            color.a = 1.0f;
            YeTi.GetComponent<Renderer>().material.color = color;
            // Invoke looks the method up by its name string, so renaming ShowEffect stops it being
            // called.
            Invoke("ShowEffect", 0.5f); 
        }

        void ShowEffect()
        {
            Effect.SetActive(true);

            Color color = TanGJiang.transform.GetChild(0).GetComponent<Renderer>().material.color;
            color.a = 1.0f;
            Effect.GetComponent<ParticleSystem>().startColor = color;
            Invoke("HideEffect", 1.0f);
        }

        void HideEffect()
        {
            Effect.SetActive(false);
        }

        public GameObject 玻璃特效;
    }
}
