#pragma warning disable 1591

namespace TorviTo {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DalsaNexSoap", Namespace="http://brivebex.com")]
    public partial class DalsaNex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event RemoveReportReferenceCompletedEventHandler RemoveReportReferenceCompleted;
        
        protected void raise_RemoveReportReferenceCompleted(object sender, RemoveReportReferenceCompletedEventArgs e) {
            RemoveReportReferenceCompletedEventHandler handler = this.RemoveReportReferenceCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event RemoveInputReferenceCompletedEventHandler RemoveInputReferenceCompleted;
        
        protected void raise_RemoveInputReferenceCompleted(object sender, RemoveInputReferenceCompletedEventArgs e) {
            RemoveInputReferenceCompletedEventHandler handler = this.RemoveInputReferenceCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetDetailDrillDownDataCompletedEventHandler GetDetailDrillDownDataCompleted;
        
        protected void raise_GetDetailDrillDownDataCompleted(object sender, GetDetailDrillDownDataCompletedEventArgs e) {
            GetDetailDrillDownDataCompletedEventHandler handler = this.GetDetailDrillDownDataCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        
        /// <remarks/>
        public event GetColumnsTreeCompletedEventHandler GetColumnsTreeCompleted;
        
        /// <remarks/>
        public event FindColumnsFolderCompletedEventHandler FindColumnsFolderCompleted;
        
        /// <remarks/>
        public event InsertColumnsFolderCompletedEventHandler InsertColumnsFolderCompleted;
        
        /// <remarks/>
        public event UpdateColumnsFolderCompletedEventHandler UpdateColumnsFolderCompleted;
        
        /// <remarks/>
        public event DeleteColumnsFolderCompletedEventHandler DeleteColumnsFolderCompleted;
        
        /// <remarks/>
        public event GetColumnHeaderCompletedEventHandler GetColumnHeaderCompleted;
        
        /// <remarks/>
        public event LookupColumnHeaderCompletedEventHandler LookupColumnHeaderCompleted;
        
        /// <remarks/>
        public event ReleaseColumnLockCompletedEventHandler ReleaseColumnLockCompleted;
        
        /// <remarks/>
        public event InsertColumnHeaderCompletedEventHandler InsertColumnHeaderCompleted;
        
        /// <remarks/>
        public event DuplicateColumnsCompletedEventHandler DuplicateColumnsCompleted;
        
        /// <remarks/>
        public event RenameColumnSetCompletedEventHandler RenameColumnSetCompleted;
        
        /// <remarks/>
        public event RenameColumnFolderCompletedEventHandler RenameColumnFolderCompleted;
        
        /// <remarks/>
        public event UpdateColumnHeaderCompletedEventHandler UpdateColumnHeaderCompleted;
        
        /// <remarks/>
        public event GetAttributeFilterLookupCompletedEventHandler GetAttributeFilterLookupCompleted;
        
        /// <remarks/>
        public event GetLinesTreeCompletedEventHandler GetLinesTreeCompleted;
        
        /// <remarks/>
        public event FindLineFolderCompletedEventHandler FindLineFolderCompleted;
        
        /// <remarks/>
        public event InsertLinesFolderCompletedEventHandler InsertLinesFolderCompleted;
        
        /// <remarks/>
        public event UpdateLinesFolderCompletedEventHandler UpdateLinesFolderCompleted;
        
        /// <remarks/>
        public event DeleteLinesFolderCompletedEventHandler DeleteLinesFolderCompleted;
        
        /// <remarks/>
        public event GetLineHeaderCompletedEventHandler GetLineHeaderCompleted;
        
        /// <remarks/>
        public event LookupLineHeaderCompletedEventHandler LookupLineHeaderCompleted;
        
        /// <remarks/>
        public event InsertLinesHeaderCompletedEventHandler InsertLinesHeaderCompleted;
        
        /// <remarks/>
        public event DuplicateLinesCompletedEventHandler DuplicateLinesCompleted;
        
        /// <remarks/>
        public event RenameLineSetCompletedEventHandler RenameLineSetCompleted;
        
        /// <remarks/>
        public event RenameLineFolderCompletedEventHandler RenameLineFolderCompleted;
        
        /// <remarks/>
        public event UpdateLinesHeaderCompletedEventHandler UpdateLinesHeaderCompleted;
        
        protected void raise_UpdateLinesHeaderCompleted(object sender, UpdateLinesHeaderCompletedEventArgs e) {
            UpdateLinesHeaderCompletedEventHandler handler = this.UpdateLinesHeaderCompleted;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
    }
}

#pragma warning restore 1591
