/*
 * Drives a horizontally sliding tray in scenes 5 and 6. On start a coroutine tweens the tray in
 * and then records one snap point per TuoPanChild. Finger drags arrive as start, update and end
 * events from ChengXingManagerNew or ChengXing2Manager. Each update moves the tray by the pointer
 * delta, or bounces it back once it passes the LeftEndRightPos bounds, and the end event snaps it
 * to a slot with iTween. The left and right buttons step CurrentCenterId by one, show or hide
 * themselves, write the matching tuoPanInt to the scene's manager and restart BangZi, while
 * isUpdateDrag and isClickButton keep bounces, drags and button tweens from overlapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Talmenix.Sugar;
using UnityEngine.UI;
using Talmenix.functiondemo;
using DG.Tweening;

namespace Talmenix.Sugar
{
    /// <summary>
    /// Scene rules key on Application.loadedLevel, the build index of the loaded scene. In any
    /// scene other than 5 or 6 no drag events or button listeners are hooked up, so only the intro
    /// move runs.
    /// </summary>
    public class TuoPanControl : MonoBehaviour
    {
		/// <summary>
		/// Index 0 is the largest x the tray may reach and index 1 the smallest, both checked in
		/// HandleDragTuoPanUpdateEvent; index 2 is where AutoMove sends the tray at start.
		/// </summary>
		public Transform[] LeftEndRightPos;   // 托盘的左右边界位置和初始停靠位置
        public Transform[] TuoPanChild;           // 挂在托盘上自动播放显示的图片


        /// <summary>
        /// Snap targets indexed by CurrentCenterId. AutoMove fills them about 1.1 s after start,
        /// and until then every entry is Vector3.zero. In scene 5 the buttons aim only at entry 0
        /// plus fixed x offsets, while drag ends use every entry.
        /// </summary>
        private Vector3[] TuoPanChildPos;		    // 托盘上锅放置的位置
        private Vector2 dragStartPos;			      // 托盘开始拖动的位置
        private Vector2 dragCurrentPos;			    // 托盘当前拖动位置
        /// <summary>
        /// Set to -1 when the pointer moved right since the last update, 1 when it moved left and 0
        /// when it did not move.
        /// </summary>
        private int direct;						          // 拖动方向
        /// <summary>
        /// Signed pixel delta whose sign is the opposite of the pointer movement.
        /// </summary>
        private float subX;						          // 拖动的距离
        /// <summary>
        /// Divides the pixel delta to turn it into world units, so 40 px with DragFactor 80
        /// translates the tray by 0.5 on x.
        /// </summary>
        public float DragFactor;				        // 拖动速度
		/// <summary>
		/// Pixel threshold on the whole drag, measured from startX at drag end; a shorter drag
		/// snaps the tray back to its current slot.
		/// </summary>
		public float DragDistance;              // 移动托盘的判断距离(托盘移动的临界距离)
        private float startX;					          // 托盘开始拖动的X轴
        private float CurrX;					          // 托盘当前拖动的X轴
        /// <summary>
        /// Set by a bounce and cleared by any in-bounds drag update; at drag end it blocks the
        /// nearest-slot snap for long drags.
        /// </summary>
        private bool isFlexible;				        // 是否回弹
		/// <summary>
		/// Scene 5 starts at 2 and scene 6 at 1. The buttons keep it in 0..2 and 0..1, and drag
		/// ends keep it within 0..TuoPanChildPos.Length-1.
		/// </summary>
		public int CurrentCenterId;             // 托盘当前停在哪个位置

        public Button leftBtn;                  // 托盘左侧点击按钮事件
        public Button rightBtn;                 // 托盘右侧点击按钮事件

        /// <summary>
        /// Cleared when a bounce starts, so the remaining updates of that drag are ignored; every
        /// drag end sets it back.
        /// </summary>
        private bool isUpdateDrag = true;       // 是否更新拖动，托盘回弹时设置为false
        /// <summary>
        /// False while the intro or a button tween runs, so both buttons ignore presses.
        /// </summary>
        private bool isClickButton = true;      // 托盘是否移动的标记

        void Awake()
        {
            // Only allocated here, sized from TuoPanChild so the two arrays match; the entries get
            // their values in AutoMove.
            TuoPanChildPos = new Vector3[TuoPanChild.Length];
        }

        void Start()
        {
            // StartCoroutine runs AutoMove up to its first yield at once, so isClickButton is
            // already false and the raycaster off when the rest of Start runs. The button
            // visibility set below is set again when the coroutine resumes.
            StartCoroutine(AutoMove());             // 开始游戏时，托盘由右侧移动到正中

            leftBtn.gameObject.SetActive(false);
            rightBtn.gameObject.SetActive(false);
            
            if (Application.loadedLevel == 5) //场景5
            {
                
                // Both scenes subscribe the same three handlers; only the event source differs.
                ChengXingManagerNew.Instance.DragTuoPanStartEvent += HandleDragTuoPanStartEvent;
                ChengXingManagerNew.Instance.DragTuoPanUpdateEvent += HandleDragTuoPanUpdateEvent;
                ChengXingManagerNew.Instance.DragTuoPanEndEvent += HandleDragTuoPanEndEvent;
                leftBtn.onClick.AddListener(TuoPanLeftFunc);                    // 托盘左侧按钮事件
                rightBtn.onClick.AddListener(TuoPanRightFunc);                  // 托盘右侧按钮事件
                
                // Scene 5 uses three slots, and id 2 pairs with tuoPanInt 0, following tuoPanInt =
                // 2 - id in the button handlers.
                CurrentCenterId = 2;
                ChengXingManagerNew.Instance.tuoPanInt = 0;

            }

            else if (Application.loadedLevel == 6) //场景6
            {
                ChengXing2Manager.Instance.DragTuoPanStartEvent += HandleDragTuoPanStartEvent;
                ChengXing2Manager.Instance.DragTuoPanUpdateEvent += HandleDragTuoPanUpdateEvent;
                ChengXing2Manager.Instance.DragTuoPanEndEvent += HandleDragTuoPanEndEvent;
                leftBtn.onClick.AddListener(TuoPanLeftFunc);                    // 托盘左侧按钮事件
                rightBtn.onClick.AddListener(TuoPanRightFunc);                  // 托盘右侧按钮事件
                leftBtn.gameObject.SetActive(false);    
                // Scene 6 uses two slots, and id 1 pairs with tuoPanInt 0, following tuoPanInt = 1
                // - id in the button handlers.
                CurrentCenterId = 1;
                ChengXing2Manager.Instance.tuoPanInt = 0;
            }
            
        }

        //托盘开始拖动
        void HandleDragTuoPanStartEvent()
        {
			// Stops any snap, bounce or button tween so it doesn't fight the finger. A stopped button
			// tween never calls CompleteMove, so the buttons are given back here. startX is taken
			// once per drag, while dragStartPos moves on every update.
			iTween.Stop(gameObject);
            isClickButton = true;
            // Screen pixels; only the x component is used later.
            dragStartPos = Input.mousePosition;
            startX = dragStartPos.x;
        }

        //托盘拖动中
        void HandleDragTuoPanUpdateEvent()
        {
			// Read before the isUpdateDrag check, so it is refreshed even while a bounce blocks
			// the update.
			dragCurrentPos = Input.mousePosition;
            
            // isUpdateDrag = false 时：托盘正在回弹，不处理拖动
            if(!isUpdateDrag)
                return;

            //判断滑动方向( -1 ：右侧滑动   1 ：左侧滑动   0： 为0)
            if (dragCurrentPos.x - dragStartPos.x > 0)
            {
                // Example: a move from x 300 to 340 gives direct -1, and the line below then gives
                // subX -40.
                direct = -1;
            }
            else if (dragCurrentPos.x - dragStartPos.x < 0)
            {
                direct = 1;
            }
            else
            {
                direct = 0;
            }

            //计算托盘滑动的位移
            subX = Mathf.Abs(dragCurrentPos.x - dragStartPos.x) * direct;

            //托盘是否超过X轴左侧或右侧的截止位置
            if (transform.position.x > LeftEndRightPos[0].position.x || transform.position.x < LeftEndRightPos[1].position.x)
            {
                Vector3 tmpPos = transform.position;
                // Moves 0.3 units back against the last direction: a leftward pointer (direct 1)
                // gives x - 0.3 and a rightward one gives x + 0.3. With direct 0 the target is the
                // current position.
                tmpPos.x -= direct * 0.3f;

                //托盘回弹到截止位置
                Hashtable args = new Hashtable()
                {
                    {"position",tmpPos},
                };

                // Blocks the rest of this drag. The end event then returns early, so no slot snap
                // follows a bounce and the tray rests where the bounce leaves it.
                isFlexible = true;
                isUpdateDrag = false;
                iTween.MoveTo(gameObject, args);
                direct = 0;
            }
            
            //托盘移动
            else
            {
                //托盘拖动（移动）时音效声音
                SoundController.PlayYinXiao("020滑动选材篮");
                 
                //让托盘跟随手指移动
                transform.Translate(new Vector3(subX / DragFactor, 0, 0), Space.World);

                //记录上一瞬间手指拖动的位置
                dragStartPos = dragCurrentPos;

                //不在回弹中
                isFlexible = false;
            }            
        }

        // 托盘拖动完成
        void HandleDragTuoPanEndEvent()
        {
			// 托盘回弹时跳过本次拖动结束处理
            if (!isUpdateDrag)
            {
                // The bounce has already placed the tray; only the flag is reset for the next
                // drag.
                isUpdateDrag = true;
                return;
            }

            //计算手指拖动的坐标
            CurrX = Input.mousePosition.x;

            //托盘运行到的任意位置
            Vector3 targetPos ;

            //手指拖动的距离（如果条件成立，则将托盘拖动到最近的一个位置）
            if (Mathf.Abs(CurrX - startX) < Screen.width / 2)
            {
                // 如果手指拖动的位移大于标准的拖动距离DragDistance
                if (Mathf.Abs(CurrX - startX) > DragDistance)
                {
                    // 右拖动
                    if (CurrX - startX > 0)
                    {
                        // A rightward drag raises the id and a leftward one lowers it, capped at
                        // both ends. Example with Screen.width 1080 and DragDistance 100: a drag
                        // from x 200 to 400 moves 200, which is under 540 and over 100, so id 1
                        // becomes 2.
                        if (CurrentCenterId < TuoPanChildPos.Length - 1)
                        {
                            CurrentCenterId++;
                        }
                    }
                    // 左拖动
                    else if (CurrX - startX < 0)
                    {
                        if (CurrentCenterId > 0)
                        {
                            CurrentCenterId--;
                        }
                    }
                }

                // 托盘移动到当前位置

                targetPos = TuoPanChildPos[CurrentCenterId];

                // No oncomplete entry, so a drag snap never calls CompleteMove and leaves the
                // buttons and tuoPanInt as they were.
                Hashtable args = new Hashtable()
                {
                    {"position",targetPos},
                };

                iTween.MoveTo(gameObject, args);
            }

            //获得最近的托盘子物体到托盘的距离
            else if (!isFlexible)
            {
                //单个托盘子物体到托盘的距离
                float tmp = 0;
                //最终返回的托盘子物体的位置
                targetPos = Vector3.zero;

                // Reached when the drag covers half the screen width or more. Picks the slot
                // nearest the tray by 3D distance, and because of >= a tie goes to the later
                // index: distances 1.0, 0.5, 0.5 give id 2. If isFlexible is still true, no tween
                // starts and the tray stays where the drag left it.
                for (int i = 0; i < TuoPanChildPos.Length; i++)
                {
                    //以单个托盘子物体为单位计算距离
                    float dis = Vector3.Distance(transform.position, TuoPanChildPos[i]);

                    //第一个物体距离
                    if (i == 0)
                    {
                        tmp = dis;
                        //第一个物体作为初始的最近位置
                        targetPos = TuoPanChildPos[i];

                        CurrentCenterId = i;
                    }

                    else if (tmp >= dis)
                    {
                        // 保存距离，始终用做判断
                        tmp = dis;
                        // 挑选最近的物体坐标
                        targetPos = TuoPanChildPos[i];

                        // 获得当前中心物体的id
                        CurrentCenterId = i;
                    }
                }
                //将离托盘物体最近的位置返回给托盘
                Hashtable args = new Hashtable()
                {
                    {"position",targetPos},
                };

                iTween.MoveTo(gameObject, args);
            }

            // Runs after both snap branches, and also when neither of them starts a tween.
            isUpdateDrag = true;
        }

        //托盘左侧按钮事件
        void TuoPanLeftFunc()
        {
            // isClickButton comes back true through CompleteMove, the oncomplete callback of a
            // button tween, or when a drag stops that tween.
            if (!isClickButton)
            {
                return;
            }
            // Both sounds play before the id check, so they also play on a press at an end where
            // the tray does not move.
            SoundController.PlayYinXiao("020滑动选材篮");
            // 点击按钮和滑动一样都有音效
            SoundController.PlayYinXiao("053通用选择");

            Vector3 targetPos = Vector3.zero;

            // 获得托盘左侧菜单列表的Id
            int currId = 0;

            if (Application.loadedLevel == 5) //场景5
            {
                // The left button steps the id up. In scene 5 only currId 1, reached from id 0,
                // passes the check below, which shows whichever button is hidden, the left one
                // first.
                currId = CurrentCenterId + 1;

                if (currId > 0 && currId < 2)
                {
                    //当托盘处于正中时，左侧和右侧都出现
                    if (!leftBtn.gameObject.activeInHierarchy)
                    {
                        leftBtn.gameObject.SetActive(true);
                    }
                    else if (!rightBtn.gameObject.activeInHierarchy)
                    {
                        rightBtn.gameObject.SetActive(true);
                    }
                }   
            }

            else if (Application.loadedLevel == 6) //场景6
            {
                currId = CurrentCenterId + 1;

                // From id 0, currId is 1 and the left button is shown, then the move block below
                // hides it again. From id 1, currId is 2, neither branch runs and the clamp turns
                // it back into 1.
                if (currId == 0)
                {
                    if (!rightBtn.gameObject.activeInHierarchy)
                    {
                        rightBtn.gameObject.SetActive(true);
                    }
                }
                else if (currId == 1)
                {
                    if (!leftBtn.gameObject.activeInHierarchy)
                    {
                        leftBtn.gameObject.SetActive(true);
                    }
                }
            }

            //防止托盘不会超过滑动边界，最大值为2
            if (Application.loadedLevel == 5)
            {
                // Example in scene 5: id 2 gives 3, which clamps to 2; that equals the current id,
                // so nothing moves.
                currId = Mathf.Clamp(currId, 0, 2);

            }
            
            else if (Application.loadedLevel == 6)
            {
               currId = Mathf.Clamp(currId, 0, 1);
            }
            
            //将托盘的目标位置
            if (Application.loadedLevel == 5)
            {
                // Every scene 5 target is built from slot 0: currId 1 aims at slot 0 itself and
                // currId 2 at 1.2 units left of it.
                if (currId == 1)
                {
                    targetPos = TuoPanChildPos[0];
                }

                else if (currId == 2)
                {
                    targetPos = new Vector3(TuoPanChildPos[0].x - 1.2f, TuoPanChildPos[0].y, TuoPanChildPos[0].z);
                }
                else
                {
                    targetPos = TuoPanChildPos[currId];
                }
            }

            else if (Application.loadedLevel == 6)
            {
                targetPos = TuoPanChildPos[currId];
            }
            
            // 为点击左右按钮提供回调函数CompleteMove()（回调[设置为true]只供点击左右按钮使用）
            Hashtable args = new Hashtable()
            {
                {"position",targetPos},
                {"oncomplete", "CompleteMove"},
            };

            //防止托盘误触两次，{"oncomplete", "CompleteMove"}，点击按钮进行回调
            if (CurrentCenterId != currId)
            {
                // Only a real change of slot starts a tween and locks the buttons; CompleteMove
                // unlocks them when iTween finishes.
                CurrentCenterId = currId;
                //点击"托盘左右按钮"时发生的事件
                isClickButton = false;

                // Scene 5 writes tuoPanInt as 2 - id (id 2 gives 0, id 1 gives 1, id 0 gives 2)
                // and hides the button for the blocked direction at either end.
                if (Application.loadedLevel == 5)
                {
                    if (CurrentCenterId == 2)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 0;
                        leftBtn.gameObject.SetActive(false);
                    }
                    else if (CurrentCenterId == 0)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 2;
                        rightBtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 1;
                    }
                    
                    Debug.LogError(CurrentCenterId);
                }
                
                else if (Application.loadedLevel == 6)
                {
                    // Scene 6 writes tuoPanInt as 1 - id and leaves exactly one button shown, the
                    // one that can still move the tray.
                    if (CurrentCenterId == 1)
                    {
                        
                         ChengXing2Manager.Instance.tuoPanInt = 0;
                         leftBtn.gameObject.SetActive(false);
                         rightBtn.gameObject.SetActive(true);
                    }
                    else if (CurrentCenterId == 0)
                    {
                         ChengXing2Manager.Instance.tuoPanInt = 1;
                         leftBtn.gameObject.SetActive(true);
                         rightBtn.gameObject.SetActive(false);
                    }
                }


                iTween.MoveTo(gameObject, args);
            }

            if (Application.loadedLevel == 5) 
            {
                // BangZi restarts on every press. In scene 5 it begins again only when
                // TangJiangIsFull() is false.
                ChengXingManagerNew.Instance.StopBangZi();           
                if (!ChengXingManagerNew.Instance.TangJiangIsFull())
                {
                    ChengXingManagerNew.Instance.BeginBangZi();  
                }
            }
            
            if (Application.loadedLevel == 6) 
            {
                ChengXing2Manager.Instance.StopBangZi();
                
                // The full check reads ChengXingManagerNew while the restart goes to
                // ChengXing2Manager; when there is no ChengXingManagerNew instance, BeginBangZi
                // runs on every press.
                if(ChengXingManagerNew.Instance==null||!ChengXingManagerNew.Instance.TangJiangIsFull())
                {
                ChengXing2Manager.Instance.BeginBangZi();  
               }                 
                
            }
        }

        // 托盘右侧按钮事件
        void TuoPanRightFunc()
        {
            // Mirrors TuoPanLeftFunc, with the right button stepping the id down.
            if (!isClickButton)
            {
                return;
            }

            SoundController.PlayYinXiao("020滑动选材篮");

            // 点击按钮和滑动一样，有音效
            SoundController.PlayYinXiao("053通用选择");

            Vector3 targetPos = Vector3.zero;

            int currId = 0;

            if (Application.loadedLevel == 5) //场景5
            {
                // In scene 5 only currId 1, reached from id 2, passes the check. This block writes
                // a tuoPanInt that the move block overwrites whenever the id changes.
                currId = CurrentCenterId - 1;

                if (currId > 0 && currId < 2)
                {
                    if (!leftBtn.gameObject.activeInHierarchy)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 0;
                        leftBtn.gameObject.SetActive(true);
                    }
                    else if (!rightBtn.gameObject.activeInHierarchy)
                    {
                       
                        ChengXingManagerNew.Instance.tuoPanInt = 2;
                        rightBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 1;
                    }
                }
            }

            else if (Application.loadedLevel == 6) //场景6
            {
                // Runs before any clamp: from id 1, currId 0 writes tuoPanInt 1; from id 0, currId
                // -1 matches neither branch.
                currId = CurrentCenterId - 1;

                if (currId == 0)
                {
                    ChengXing2Manager.Instance.tuoPanInt = 1;
                    if (!rightBtn.gameObject.activeInHierarchy)
                    {
                        rightBtn.gameObject.SetActive(true);
                    }
                }
               else if(currId ==1)
                {
                    ChengXing2Manager.Instance.tuoPanInt = 0;
                    if (!leftBtn.gameObject.activeInHierarchy)
                    {
                        leftBtn.gameObject.SetActive(true);

                    }
                }
            }

            //防止托盘不会超过滑动边界，最大值为2
            if (Application.loadedLevel == 5)
            {
                currId = Mathf.Clamp(currId, 0, 2);

            }
            
            else if (Application.loadedLevel == 6)
            {
               currId = Mathf.Clamp(currId, 0, 1);
            }
            
            //将托盘的目标位置
            if (Application.loadedLevel == 5)
            {
                // Scene 5 again builds targets from slot 0: currId 1 is slot 0 itself and currId 0
                // is 1.2 to its right. The final else needs CurrentCenterId 3 or more.
                if (currId == 1)
                {
                    targetPos = TuoPanChildPos[0];
                }

                else if (currId == 0)
                {
                    targetPos = new Vector3(TuoPanChildPos[0].x + 1.2f, TuoPanChildPos[0].y, TuoPanChildPos[0].z);
                }
                else
                {
                    targetPos = TuoPanChildPos[currId];
                }
            }

            else if (Application.loadedLevel == 6)
            {
                targetPos = TuoPanChildPos[currId];
            }
            
            if (Application.loadedLevel == 5) //场景5
            {
               // Repeats the scene 5 block on the clamped id. Each pass shows at most one hidden
               // button, so when the tray leaves id 2 the two passes together can reveal both
               // buttons.
               currId = Mathf.Clamp(CurrentCenterId - 1, 0, 2);

                if (currId > 0 && currId < 2)
                {
                    if (!leftBtn.gameObject.activeInHierarchy)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 0;
                        leftBtn.gameObject.SetActive(true);
                    }
                    else if (!rightBtn.gameObject.activeInHierarchy)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 2;
                        rightBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 1;
                    }
                }
            }

            else if (Application.loadedLevel == 6) //场景6
            {
               // Repeats the scene 6 block on the clamped id. At id 0 the first pass saw -1, while
               // this pass sees 0, so tuoPanInt becomes 1 and the right button is shown although
               // the tray does not move.
               currId = Mathf.Clamp(CurrentCenterId - 1, 0, 1);

                if (currId == 0)
                {
                    ChengXing2Manager.Instance.tuoPanInt = 1;
                    if (!rightBtn.gameObject.activeInHierarchy)
                    {
                        rightBtn.gameObject.SetActive(true);
                    }
                }
               else if(currId ==1)
                {
                    ChengXing2Manager.Instance.tuoPanInt = 0;
                    if (!leftBtn.gameObject.activeInHierarchy)
                    {
                        leftBtn.gameObject.SetActive(true);

                    }
                }
            }


            Hashtable args = new Hashtable()
            {
                {"position",targetPos},
                {"oncomplete", "CompleteMove"},
            };

            /*      直到设置值不同时，托盘才能回环移动过来，
            当设置的值相同时，托盘将不会回环移动，设置的值以不同时为标准*/
            if (CurrentCenterId != currId)
            {
                // As in the left handler, buttons stay locked until CompleteMove runs.
                CurrentCenterId = currId;
                isClickButton = false;

                if (Application.loadedLevel == 5)
                {
                    if (CurrentCenterId == 2)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 0;
                        leftBtn.gameObject.SetActive(false);
                    }
                    else if (CurrentCenterId == 0)
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 2;
                        rightBtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        ChengXingManagerNew.Instance.tuoPanInt = 1;
                    }
                    
                }
                
                else if (Application.loadedLevel == 6)
                {
                    if (CurrentCenterId == 1)
                    {
                        
                         ChengXing2Manager.Instance.tuoPanInt = 0;
                         leftBtn.gameObject.SetActive(false);
                         rightBtn.gameObject.SetActive(true);
                    }
                    else if (CurrentCenterId == 0)
                    {
                         ChengXing2Manager.Instance.tuoPanInt = 1;
                         leftBtn.gameObject.SetActive(true);
                         rightBtn.gameObject.SetActive(false);
                    }
                }
                    // Starts only when the slot changed, and only after the buttons and tuoPanInt
                    // are set.
                    iTween.MoveTo(gameObject, args);
            }

            // BangZi restarts on every press in both scenes here, with no TangJiangIsFull check.
            if (Application.loadedLevel == 5)
            {
                ChengXingManagerNew.Instance.StopBangZi();
                ChengXingManagerNew.Instance.BeginBangZi();

            }
            if (Application.loadedLevel == 6)
            {
                ChengXing2Manager.Instance.StopBangZi();
                ChengXing2Manager.Instance.BeginBangZi();
            }
        }

        //托盘左右滑动到某个位置后发生的回调，使托盘可以点击按键和拖动
        void CompleteMove()
        {
            // iTween calls this by name through the oncomplete entry, so renaming it breaks the
            // button unlock.
            isClickButton = true;
        }

        IEnumerator AutoMove()
        {
            // Blocks button presses until the intro move has finished.
            isClickButton = false;

            SoundController.PlayYinXiao("032选材篮弹出", 0.5f, true);

            // The raycaster stays off for the intro and is turned back on only after the slot
            // positions are recorded.
            FingerGestures.Instance.GetComponent<ScreenRaycaster>().enabled = false;

			// DOTween moves the tray over 1 second; the 1.1 s wait below lets that tween finish
			// before any position is read.
			transform.DOLocalMove(LeftEndRightPos[2].position,1);

            yield return new WaitForSeconds(1.1f);

            isClickButton = true;
            // The intro leaves only the right button visible, which matches the end slot each
            // scene starts on.
            leftBtn.gameObject.SetActive(false);
            rightBtn.gameObject.SetActive(true);

            for (int i = 0; i < TuoPanChild.Length; i++)
            {
                // World positions are read after the move and then shifted on x per slot: scene 5
                // by 0.15, 0.15 and 0.2, and scene 6 by 0.1 and 0.2.
                TuoPanChildPos[i] = TuoPanChild[i].position;
                if (Application.loadedLevel == 5)
                {
                    if (i == 0)
                    {
                        TuoPanChildPos[i] = new Vector3(TuoPanChildPos[i].x + 0.15f, TuoPanChildPos[i].y, TuoPanChildPos[i].z);
                    }
                    if (i == 1)
                    {
                        TuoPanChildPos[i] = new Vector3(TuoPanChildPos[i].x + 0.15f, TuoPanChildPos[i].y, TuoPanChildPos[i].z);
                    }
                    if (i == 2)
                    {
                        TuoPanChildPos[i] = new Vector3(TuoPanChildPos[i].x + 0.2f, TuoPanChildPos[i].y, TuoPanChildPos[i].z);
                    }

                }
                if (Application.loadedLevel == 6)
                {
                    if (i == 0)
                    {
                        TuoPanChildPos[i] = new Vector3(TuoPanChildPos[i].x + 0.1f, TuoPanChildPos[i].y, TuoPanChildPos[i].z);
                    }
                    if (i == 1)
                    {
                        TuoPanChildPos[i] = new Vector3(TuoPanChildPos[i].x + 0.2f, TuoPanChildPos[i].y, TuoPanChildPos[i].z);
                    }
                }
            }

            FingerGestures.Instance.GetComponent<ScreenRaycaster>().enabled = true;
            // SlipTuoPanTip is scheduled by name, first after 2 s and then every 6 s.
            InvokeRepeating("SlipTuoPanTip", 2, 6);

            // Scene 6 passes slot 0 as the tip target and scene 5 passes slot 0 moved 1.3 to the
            // right. In both branches the second delegate hides the object at 左右按钮Canves/Image,
            // since its level check is always true there.
            TuoPanTip tuopanTip = gameObject.GetComponent<TuoPanTip>();
            if (Application.loadedLevel ==6)
            {
                 tuopanTip.TipTuoPan(TuoPanChildPos[0], () => { }, () => 
                {
                    if (Application.loadedLevel == 5 || Application.loadedLevel == 6)
                    {
                        GameObject.Find("左右按钮Canves/Image").gameObject.SetActive(false);
                    }
                });
            }
            else if (Application.loadedLevel == 5)
            {
                Vector3 targetPos = new Vector3(TuoPanChildPos[0].x + 1.3f, TuoPanChildPos[0].y, TuoPanChildPos[0].z);
                tuopanTip.TipTuoPan(targetPos, () => { }, () =>
                {
                    if (Application.loadedLevel == 5 || Application.loadedLevel == 6)
                    {
                        GameObject.Find("左右按钮Canves/Image").gameObject.SetActive(false);
                    }
                });
            }                      
            
        }

        public void ShowSlipTuoPanTip()
        {
            // InvokeRepeating does not cancel the schedule set in AutoMove, so each call adds
            // another one, first after 6 s and then every 10 s.
            InvokeRepeating("SlipTuoPanTip", 6, 10);
        }

        // 托盘拖动小手引导
        public void SlipTuoPanTip()
        {
        }
        void OpenRay()
        {
            // The same re-enable that AutoMove performs at its end.
            FingerGestures.Instance.GetComponent<ScreenRaycaster>().enabled = true;
        }
    }
}
