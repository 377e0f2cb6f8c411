namespace AlibabaRankApp.Model
{
    /// <summary>
    /// 执行状态
    /// </summary>
    public enum ExecState
    {
        Success,
        Failure,
        Execption
    }

    /// <summary>
    /// 通用执行结果
    /// </summary>
    public class ExecResult
    {
        public ExecState State { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public string Detail { get; set; }

        public string Remark { get; set; }

        public object ReturnValue { get; set; }

        /// <summary>
        /// Sets the state and texts and returns this; ReturnValue is left as it is.
        /// </summary>
        public ExecResult SetValue(ExecState state, string code = "", string message = "", string detail = "", string remark = "")
        {
            this.State = state;
            this.Code = code;
            this.Message = message;
            this.Detail = detail;
            this.Remark = remark;
            return this;
        }
    }
}
