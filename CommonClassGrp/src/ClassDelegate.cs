namespace CommonClassGrp
{
    /// <summary>
    /// 所有使用的委托类都放这里
    /// </summary>
    public static class ClassDelegate
    {
        /// <summary>
        /// Callback with no arguments, used to draw a chart.
        /// </summary>
        public delegate void MyChartDel(); //定义委托(画曲线)
        /// <summary>
        /// Callback with no arguments, used to refresh the display.
        /// </summary>
        public delegate void dlgRefresh();  //显示界面信息刷新
        
    }
}
