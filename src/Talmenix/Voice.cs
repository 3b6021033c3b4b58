using System.Collections.Generic;
using UnityEngine;

namespace Talmenix
{
    public class Voice
    {
        public const string BASE_PATH = "am://Voice/";
        /// <summary>
        /// Keys are compared exactly, so whole sentences used as keys must match down to their
        /// full-width commas, tildes and inner spaces, as in 糖 果 工 厂.
        /// </summary>
        static Dictionary<string, string> _dict;
        /// <summary>
        /// Runs once before Val is first used; a repeated key in any Add call would throw and leave
        /// the type unusable.
        /// </summary>
        static Voice()
        {
            _dict = new Dictionary<string, string>();
            _dict.Add("1", "1");
            _dict.Add("10", "10");
            _dict.Add("2", "2");
            _dict.Add("2岁", "2岁");
            _dict.Add("3", "3");
            _dict.Add("3岁", "3岁");
            _dict.Add("4", "4");
            _dict.Add("4岁", "4岁");
            _dict.Add("5", "5");
            _dict.Add("5岁", "5岁");
            _dict.Add("6", "6");
            _dict.Add("6岁", "6岁");
            _dict.Add("7", "7");
            _dict.Add("7岁", "7岁");
            _dict.Add("8", "8");
            _dict.Add("9", "9");
            _dict.Add("偷偷告诉你，我还会做棒棒糖", "偷偷告诉你，我还会做棒棒糖");
            _dict.Add("加入两种口味，糖果还会变色呢，真有趣", "加入两种口味，糖果还会变色呢，真有趣");
            _dict.Add("哇，糖果的颜色真漂亮，看起来非常美味", "哇，糖果的颜色真漂亮，看起来非常美味");
            _dict.Add("哈，糖浆全部装好啦", "哈，糖浆全部装好啦");
            _dict.Add("唔，都完成了，我们去包装吧", "唔，都完成了，我们去包装吧");
            _dict.Add("啊哦，你的金币不够噢~", "啊哦，你的金币不够噢~");
            _dict.Add("啦啦啦，调味完成", "啦啦啦，调味完成");
            _dict.Add("小朋友你今年几岁了呀", "小朋友你今年几岁了呀");
            _dict.Add("快加上糖果棒吧", "快加上糖果棒吧");
            _dict.Add("快把材料拖到锅里去吧", "快把材料拖到锅里去吧");
            _dict.Add("快搅拌一下糖浆吧", "快搅拌一下糖浆吧");
            _dict.Add("快来买糖啊~", "快来买糖啊~");
            _dict.Add("快跟着手指点一点吧", "快跟着手指点一点吧");
            _dict.Add("抱歉，糖果都卖完了，我马上去做新的", "抱歉，糖果都卖完了，我马上去做新的");
            _dict.Add("接下来我们要把糖浆倒进模具里", "接下来我们要把糖浆倒进模具里");
            _dict.Add("有三种口味的糖果味道更棒哦", "有三种口味的糖果味道更棒哦");
            _dict.Add("欢迎参观糖果工厂，我是奇奇", "欢迎参观糖果工厂，我是奇奇");
            _dict.Add("糖 果 工 厂", "糖 果 工 厂");
            _dict.Add("糖果来咯", "糖果来咯");
            _dict.Add("糖果还没做好，快去制作吧", "糖果还没做好，快去制作吧");
            _dict.Add("糖浆已经熬好啦", "糖浆已经熬好啦");
            _dict.Add("给糖浆挑选喜欢的口味和颜色", "给糖浆挑选喜欢的口味和颜色");
            _dict.Add("谢谢惠顾", "谢谢惠顾");
            _dict.Add("这里可以做棒棒糖哦", "这里可以做棒棒糖哦");
            _dict.Add("这里是奇奇的糖果工厂，我是奇奇", "这里是奇奇的糖果工厂，我是奇奇");
            _dict.Add("便便", "便便");
            _dict.Add("可可粉", "可可粉");
            _dict.Add("咖啡粉", "咖啡粉");
            _dict.Add("天使", "天使");
            _dict.Add("奶粉", "奶粉");
            _dict.Add("小花", "小花");
            _dict.Add("开心果", "开心果");
            _dict.Add("方糖", "方糖");
            _dict.Add("明胶", "明胶");
            _dict.Add("杉树", "杉树");
            _dict.Add("杏仁", "杏仁");
            _dict.Add("柠檬", "柠檬");
            _dict.Add("核桃仁", "核桃仁");
            _dict.Add("榨汁机", "榨汁机");
            _dict.Add("模具", "模具");
            _dict.Add("橙子", "橙子");
            _dict.Add("水蜜桃", "水蜜桃");
            _dict.Add("熊猫", "熊猫");
            _dict.Add("猕猴桃", "猕猴桃");
            _dict.Add("瓢虫", "瓢虫");
            _dict.Add("磨粉机", "磨粉机");
            _dict.Add("绿茶粉", "绿茶粉");
            _dict.Add("腰果", "腰果");
            _dict.Add("舂", "舂");
            _dict.Add("花生", "花生");
            _dict.Add("苹果", "苹果");
            _dict.Add("草莓", "草莓");
            _dict.Add("菠萝", "菠萝");
            _dict.Add("葡萄", "葡萄");
            _dict.Add("蓝莓", "蓝莓");
            _dict.Add("蛋清", "蛋清");
            _dict.Add("蝙蝠", "蝙蝠");
            _dict.Add("蝴蝶", "蝴蝶");
            _dict.Add("蝴蝶结", "蝴蝶结");
            _dict.Add("西瓜", "西瓜");
            _dict.Add("香蕉", "香蕉");
        }
        /// <summary>
        /// A missing key gives null after the error log, while a null key throws from TryGetValue,
        /// so callers can see two different kinds of failure.
        /// </summary>
        public static string Val(string key)
        {
            string value;
            if(!_dict.TryGetValue(key, out value))
            {
                Debug.LogError("在Voice没有对应的key:"+ key);
                return null;
            }
            return BASE_PATH + value;
        }
    }
}
