using SHARP.Advance.Win.UserInterface;
using System.Collections;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 颜色数据对象
    /// </summary>
    internal class ColorSetData
    {
        /// <summary>
        /// 背景色对象
        /// </summary>
        private ColorData _bk;
        /// <summary>
        /// 文本色对象
        /// </summary>
        private ColorData _text;
        /// <summary>
        /// 链接色(未访问)对象
        /// </summary>
        private ColorData _linkUnVisit;
        /// <summary>
        /// 链接色(已选择)对象
        /// </summary>
        private ColorData _linkSelect;
        /// <summary>
        /// 链接色(已访问)对象
        /// </summary>
        private ColorData _linkVisited;

        /// <summary>
        /// 背景色
        /// </summary>
        public ColorData BackColor
        {
            // Plain pass-through to the field; nothing is validated and null is accepted by the
            // setter.
            get { return _bk; }
            set { _bk = value; }
        }

        /// <summary>
        /// 文本色
        /// </summary>
        public ColorData TextColor
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// 链接色(未访问)
        /// </summary>
        public ColorData LinkUnVisitColor
        {
            // Unvisited, selected and visited link colours are kept as three separate objects, so
            // changing one leaves the other two as they were.
            get { return _linkUnVisit; }
            set { _linkUnVisit = value; }
        }

        /// <summary>
        /// 链接色(已选择)
        /// </summary>
        public ColorData LinkSelectColor
        {
            get { return _linkSelect; }
            set { _linkSelect = value; }
        }

        /// <summary>
        /// 链接色(已访问)
        /// </summary>
        public ColorData LinkVisitedColor
        {
            get { return _linkVisited; }
            set { _linkVisited = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ColorSetData()
        {
            // All five colours are created here, so a new instance never has a null colour
            // property; only a setter assigned null can make one null.
            _bk = new ColorData();
            _text = new ColorData();
            _linkUnVisit = new ColorData();
            _linkSelect = new ColorData();
            _linkVisited = new ColorData();
        }
    }
    /// <summary>
    /// 颜色设定
    /// </summary>
    internal class P0110Logic
    {
        /// <summary>
        /// 颜色数据访问语句对象
        /// </summary>
        private DtColorSetDataAccess _dsda;
        /// <summary>
        /// 构造函数
        /// </summary>
        public P0110Logic()
        {
            // 实例化
            _dsda = new DtColorSetDataAccess();
        }
        /// <summary>
        /// 设定启用主题列表
        /// </summary>
        /// <param name="lsb">设定模板的容器</param>
        public void SetThemeListBox(ListBox lsb)
        {
            // 获取所有的有效主题
            ArrayList allValidTheme = _dsda.GetThemeList();
            // 初始化
            lsb.Items.Clear();
            // 显示字段
            lsb.DisplayMember = "ThemeName";
            // 实际值
            lsb.ValueMember = "ThemeId";
            // 绑定
            lsb.DataSource = allValidTheme;
            // 默认选择第一个项目
            lsb.SelectedIndex = 0;
        }
        
        /// <summary>
        /// 获取颜色数据
        /// </summary>
        /// <returns>颜色数据集合</returns>
        public Hashtable GetColorSet()
        {
            // Returns the data-access result as is; no copy is made here, so changes by the caller
            // act on that same Hashtable.
            return _dsda.GetColorSet();
        }

    }
   
}
