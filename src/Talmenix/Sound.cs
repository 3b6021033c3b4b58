using System.Collections.Generic;
using UnityEngine;

namespace Talmenix
{
    /// <summary>
    /// Holds only static members, so no instance is needed to resolve a path.
    /// </summary>
    public class Sound
    {
        /// <summary>
        /// Because this is a const, code that reads it gets the string inlined at compile time and
        /// does not cause the static constructor to run; calling Val does.
        /// </summary>
        public const string BASE_PATH = "am://Sound/";
        /// <summary>
        /// Uses the default string comparer, so a lookup must match a name exactly, character for
        /// character and including case, as with the BGM- names.
        /// </summary>
        static Dictionary<string, string> _dict;
        /// <summary>
        /// Runs once before the first use of Val. Dictionary.Add throws on a repeated key, so
        /// adding a name twice here would make the static constructor fail and make every later
        /// call to Val throw a TypeInitializationException.
        /// </summary>
        static Sound()
        {
            _dict = new Dictionary<string, string>();
            // Names start with a number, but the number is not unique: 032 and 035 each begin more
            // than one name, so callers must pass the whole name and not just the prefix.
            _dict.Add("001吊架落下", "001吊架落下");
            _dict.Add("002点选材料", "002点选材料");
            _dict.Add("003溅起水花", "003溅起水花");
            _dict.Add("004粉末落下", "004粉末落下");
            _dict.Add("005工作间环境", "005工作间环境");
            _dict.Add("006吊架收起", "006吊架收起");
            _dict.Add("007火焰燃烧", "007火焰燃烧");
            _dict.Add("008按压活塞", "008按压活塞");
            _dict.Add("009活塞弹起", "009活塞弹起");
            _dict.Add("010压力锅打开", "010压力锅打开");
            _dict.Add("011搅动水", "011搅动水");
            _dict.Add("012弹出茶壶", "012弹出茶壶");
            _dict.Add("013茶壶倒水", "013茶壶倒水");
            _dict.Add("014沸腾前冒泡", "014沸腾前冒泡");
            _dict.Add("015沸腾毛白气", "015沸腾毛白气");
            _dict.Add("016温度太高", "016温度太高");
            _dict.Add("017点击打钩", "017点击打钩");
            _dict.Add("018搅拌完成", "018搅拌完成");
            _dict.Add("019过场1", "019过场1");
            _dict.Add("020滑动选材篮", "020滑动选材篮");
            _dict.Add("021选中物品", "021选中物品");
            _dict.Add("022打开盖子", "022打开盖子");
            _dict.Add("023合上盖子", "023合上盖子");
            _dict.Add("024榨汁机按键", "024榨汁机按键");
            _dict.Add("025榨汁机慢速", "025榨汁机慢速");
            _dict.Add("026榨汁机快速", "026榨汁机快速");
            _dict.Add("027松开按键", "027松开按键");
            _dict.Add("028榨汁机分离", "028榨汁机分离");
            _dict.Add("029榨汁机合并", "029榨汁机合并");
            _dict.Add("030倒水", "030倒水");
            _dict.Add("031拉动拉杆", "031拉动拉杆");
            _dict.Add("032更换设备", "032更换设备");
            _dict.Add("032选材篮弹出", "032选材篮弹出");
            _dict.Add("033粉块落下", "033粉块落下");
            _dict.Add("034磨粉机运作", "034磨粉机运作");
            _dict.Add("035准备吐粉", "035准备吐粉");
            _dict.Add("035磨粉机摇杆1", "035磨粉机摇杆1");
            _dict.Add("035磨粉机摇杆2", "035磨粉机摇杆2");
            _dict.Add("035磨粉机摇杆3", "035磨粉机摇杆3");
            _dict.Add("036粉末洒落", "036粉末洒落");
            _dict.Add("037坚果落下", "037坚果落下");
            _dict.Add("038机器手抬起", "038机器手抬起");
            _dict.Add("039机器手落下", "039机器手落下");
            _dict.Add("040碾碎完成", "040碾碎完成");
            _dict.Add("041收集碎块", "041收集碎块");
            _dict.Add("042回到托盘", "042回到托盘");
            _dict.Add("043圆盘旋转", "043圆盘旋转");
            _dict.Add("044托盘靠近", "044托盘靠近");
            _dict.Add("045碎块落水", "045碎块落水");
            _dict.Add("046选中杯子", "046选中杯子");
            _dict.Add("047欢迎界面环境", "047欢迎界面环境");
            _dict.Add("048标题字落下", "048标题字落下");
            _dict.Add("049按键弹出", "049按键弹出");
            _dict.Add("050点击play按键", "050点击play按键");
            _dict.Add("051角色欢呼高兴", "051角色欢呼高兴");
            _dict.Add("052过场2", "052过场2");
            _dict.Add("053通用选择", "053通用选择");
            _dict.Add("054选择弹回", "054选择弹回");
            _dict.Add("055放置模具", "055放置模具");
            _dict.Add("056点击按键", "056点击按键");
            _dict.Add("057注入模具", "057注入模具");
            _dict.Add("058传送带运作", "058传送带运作");
            _dict.Add("059放置棒棒", "059放置棒棒");
            _dict.Add("060花费金币", "060花费金币");
            _dict.Add("061金币不够", "061金币不够");
            _dict.Add("062过场3", "062过场3");
            _dict.Add("063包装种类切换", "063包装种类切换");
            _dict.Add("064选中包装盒", "064选中包装盒");
            _dict.Add("065糖果放入盒子", "065糖果放入盒子");
            _dict.Add("066折纸折好", "066折纸折好");
            _dict.Add("067糖果机运作", "067糖果机运作");
            _dict.Add("068拉杆向上", "068拉杆向上");
            _dict.Add("069盖子合上", "069盖子合上");
            _dict.Add("070点击折纸", "070点击折纸");
            _dict.Add("071更换包装纸", "071更换包装纸");
            _dict.Add("072转盘旋转小", "072转盘旋转小");
            _dict.Add("073转盘旋转大", "073转盘旋转大");
            _dict.Add("074压力锅冒气", "074压力锅冒气");
            _dict.Add("075糖果盘子靠近", "075糖果盘子靠近");
            _dict.Add("076变成礼品盒", "076变成礼品盒");
            _dict.Add("077过场4", "077过场4");
            _dict.Add("078放置商品", "078放置商品");
            _dict.Add("079洒礼花", "079洒礼花");
            _dict.Add("080糖果好吃打钩", "080糖果好吃打钩");
            _dict.Add("081糖果难吃打叉", "081糖果难吃打叉");
            _dict.Add("082放置金币", "082放置金币");
            _dict.Add("083收起金币", "083收起金币");
            _dict.Add("084金币结算", "084金币结算");
            _dict.Add("085卖完提示", "085卖完提示");
            _dict.Add("086拆开糖果盒", "086拆开糖果盒");
            _dict.Add("087拿起金币", "087拿起金币");
            _dict.Add("088关门木牌落下", "088关门木牌落下");
            _dict.Add("089机器手落下", "089机器手落下");
            _dict.Add("090温度升高提示灯", "090温度升高提示灯");
            _dict.Add("091温度满格提示灯", "091温度满格提示灯");
            // In the block from 601 to 628, several names differ only by a trailing 1, 2 or 3,
            // such as the three 604 entries, and each of these is a separate key.
            _dict.Add("601河马嘴馋", "601河马嘴馋");
            _dict.Add("602河马看到糖果", "602河马看到糖果");
            _dict.Add("603河马吃糖果", "603河马吃糖果");
            _dict.Add("604河马糖果好吃1", "604河马糖果好吃1");
            _dict.Add("604河马糖果好吃2", "604河马糖果好吃2");
            _dict.Add("604河马糖果好吃3", "604河马糖果好吃3");
            _dict.Add("605河马糖果难吃", "605河马糖果难吃");
            _dict.Add("606河马掏钱", "606河马掏钱");
            _dict.Add("607河马失望", "607河马失望");
            _dict.Add("608刺猬嘴馋", "608刺猬嘴馋");
            _dict.Add("609刺猬看到糖果", "609刺猬看到糖果");
            _dict.Add("610刺猬吃糖果", "610刺猬吃糖果");
            _dict.Add("611刺猬糖果好吃1", "611刺猬糖果好吃1");
            _dict.Add("611刺猬糖果好吃2", "611刺猬糖果好吃2");
            _dict.Add("611刺猬糖果好吃3", "611刺猬糖果好吃3");
            _dict.Add("612刺猬糖果难吃", "612刺猬糖果难吃");
            _dict.Add("613刺猬掏钱", "613刺猬掏钱");
            _dict.Add("614刺猬失望", "614刺猬失望");
            _dict.Add("615大笨熊嘴馋", "615大笨熊嘴馋");
            _dict.Add("616大笨熊看到糖果", "616大笨熊看到糖果");
            _dict.Add("617大笨熊吃糖果", "617大笨熊吃糖果");
            _dict.Add("618大笨熊糖果好吃1", "618大笨熊糖果好吃1");
            _dict.Add("618大笨熊糖果好吃2", "618大笨熊糖果好吃2");
            _dict.Add("618大笨熊糖果好吃3", "618大笨熊糖果好吃3");
            _dict.Add("619大笨熊糖果难吃", "619大笨熊糖果难吃");
            _dict.Add("620大笨熊掏钱", "620大笨熊掏钱");
            _dict.Add("621大笨熊失望", "621大笨熊失望");
            _dict.Add("622妙妙嘴馋", "622妙妙嘴馋");
            _dict.Add("623妙妙看到糖果", "623妙妙看到糖果");
            _dict.Add("624妙妙吃糖果", "624妙妙吃糖果");
            _dict.Add("625妙妙糖果好吃1", "625妙妙糖果好吃1");
            _dict.Add("625妙妙糖果好吃2", "625妙妙糖果好吃2");
            _dict.Add("625妙妙糖果好吃3", "625妙妙糖果好吃3");
            _dict.Add("626妙妙糖果难吃", "626妙妙糖果难吃");
            _dict.Add("627妙妙掏钱", "627妙妙掏钱");
            _dict.Add("628妙妙失望", "628妙妙失望");
            // The four BGM- names have no number prefix and are looked up the same way as the
            // rest.
            _dict.Add("BGM-制作", "BGM-制作");
            _dict.Add("BGM-欢迎", "BGM-欢迎");
            _dict.Add("BGM-糖果", "BGM-糖果");
            _dict.Add("BGM-销售", "BGM-销售");
        }
        public static string Val(string key)
        {
            string value;
            if(!_dict.TryGetValue(key, out value))
            {
                Debug.LogError("在Sound没有对应的key:"+ key);
                // An unknown name does not throw; the caller receives null and must check for it
                // before using the result as a path.
                return null;
            }
            return BASE_PATH + value;
        }
    }
}
