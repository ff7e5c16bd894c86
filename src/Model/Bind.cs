namespace CalmeVik.BRIMETEC.Model
{
    /// <summary>
    /// 下拉列表项（编码与名称）
    /// </summary>
    public class Bind
    {
        /// <summary>
        /// 下拉列表项
        /// </summary>
        /// <param name="code">编码</param>
        /// <param name="name">名称</param>
        public Bind(string code, string name)
        {
            Code = code;
            Name = name;
        }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
