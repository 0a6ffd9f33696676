using System;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// 格式配置项
    /// </summary>
    public class FormatItem
    {
        private String name;
        /// <summary>
        /// 名称
        /// </summary>
        public String Name
        {
            get
            {
                return this.name;
            }
            internal set
            {
                this.name = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormatItem()
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">名称</param>
        public FormatItem(String name)
        {
            this.Name = name;
        }
    }
}
