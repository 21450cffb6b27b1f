namespace sMyCode {
    
    
    public partial class uLogin {
        
        /// <summary>
        /// tname 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox tname;
    }
}
