namespace TorviTo {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateBookCodesCompletedEventHandler(object sender, UpdateBookCodesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateCalendarCompletedEventHandler(object sender, UpdateCalendarCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateCollectionFolderCompletedEventHandler(object sender, UpdateCollectionFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateColorsCompletedEventHandler(object sender, UpdateColorsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateColumnHeaderCompletedEventHandler(object sender, UpdateColumnHeaderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateColumnHeadersCompletedEventHandler(object sender, UpdateColumnHeadersCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateColumnsCompletedEventHandler(object sender, UpdateColumnsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateColumnsFolderCompletedEventHandler(object sender, UpdateColumnsFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateCurrencyDefCompletedEventHandler(object sender, UpdateCurrencyDefCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateDefaultPeriodCompletedEventHandler(object sender, UpdateDefaultPeriodCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateEntityCompletedEventHandler(object sender, UpdateEntityCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateExchangeRatesCompletedEventHandler(object sender, UpdateExchangeRatesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateGLLinkCompletedEventHandler(object sender, UpdateGLLinkCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateInputDefinitionHeaderCompletedEventHandler(object sender, UpdateInputDefinitionHeaderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateInputFolderCompletedEventHandler(object sender, UpdateInputFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateInputVisibilityCompletedEventHandler(object sender, UpdateInputVisibilityCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateLicenseCompletedEventHandler(object sender, UpdateLicenseCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateLineRangeFormulaCompletedEventHandler(object sender, UpdateLineRangeFormulaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateLinesCompletedEventHandler(object sender, UpdateLinesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateLinesFolderCompletedEventHandler(object sender, UpdateLinesFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateLinesHeaderCompletedEventHandler(object sender, UpdateLinesHeaderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateNumberFormatsCompletedEventHandler(object sender, UpdateNumberFormatsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdatePermissionsCompletedEventHandler(object sender, UpdatePermissionsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportCollectionCompletedEventHandler(object sender, UpdateReportCollectionCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportDefinitionHeaderCompletedEventHandler(object sender, UpdateReportDefinitionHeaderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportFootersCompletedEventHandler(object sender, UpdateReportFootersCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportHeadersCompletedEventHandler(object sender, UpdateReportHeadersCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportLibraryFolderCompletedEventHandler(object sender, UpdateReportLibraryFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportOverridesCompletedEventHandler(object sender, UpdateReportOverridesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportVisibilityCompletedEventHandler(object sender, UpdateReportVisibilityCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateReportsFolderCompletedEventHandler(object sender, UpdateReportsFolderCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateRolesCompletedEventHandler(object sender, UpdateRolesCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateSegmentDefinitionsCompletedEventHandler(object sender, UpdateSegmentDefinitionsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateSegmentsCompletedEventHandler(object sender, UpdateSegmentsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateTreeScenarioCompletedEventHandler(object sender, UpdateTreeScenarioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateUserMappingCompletedEventHandler(object sender, UpdateUserMappingCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateUsersCompletedEventHandler(object sender, UpdateUsersCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void UpdateWildcardSummaryCompletedEventHandler(object sender, UpdateWildcardSummaryCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    public delegate void ZapCompletedEventHandler(object sender, ZapCompletedEventArgs e);
}
