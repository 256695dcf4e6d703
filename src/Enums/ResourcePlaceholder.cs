namespace Sap.Talritec.Utilities.Enums
{
	/// <summary>
	/// Resource placeholder used for parameterization (add-on)
	/// </summary>
	public enum ResourcePlaceholder
	{
		/// <summary>
		/// e.g. AccountID
		/// </summary>
		AccountID = 0,
		/// <summary>
		/// e.g. Edit
		/// </summary>
		Activity,
		/// <summary>
		/// e.g. MyAddOn.addin
		/// </summary>
		AddInFileName,
		/// <summary>
		/// e.g. C:\temp\MyAddOn.addin
		/// </summary>
		AddInFullName,
		/// <summary>
		/// e.g. MyAddOn
		/// </summary>
		AddInName,
		/// <summary>
		/// e.g. Version
		/// </summary>
		AddInQualificationDataAttributeKey,
		/// <summary>
		/// e.g. 1.0.0
		/// </summary>
		AddInQualificationDataAttributeValue,
		/// <summary>
		/// e.g. (GUID)
		/// </summary>
		BusinessObject,
		/// <summary>
		/// addin specific
		/// </summary>
		CalculatedValue,
		/// <summary>
		/// e.g. APP_CFC
		/// </summary>
		CalculationName,
		/// <summary>
		/// e.g. 355
		/// </summary>
		CalculationVersionID,
		/// <summary>
		/// e.g. Version 1
		/// </summary>
		CalculationVersionName,
		/// <summary>
		/// Members after AccountID = 0 take implicit sequential values. Inserting, removing or
		/// reordering any member here shifts the numeric value of every member below it.
		/// </summary>
		CalculationVersionNameOpenedByUserId,
		/// <summary>
		/// addin specific
		/// </summary>
		ColumnId,
		/// <summary>
		/// old name (e.g. name of a file or directory)
		/// </summary>
		NameOld,
		/// <summary>
		/// new name (e.g. new name of a renamed file)
		/// </summary>
		NameNew,
		/// <summary>
		/// addin specific
		/// </summary>
		CockpitItemName,
		/// <summary>
		/// addin specific
		/// </summary>
		ControllingAreaCalc,
		/// <summary>
		/// addin specific
		/// </summary>
		ControllingAreaCostingSheet,
		/// <summary>
		/// addin specific
		/// </summary>
		CostingSheetID,
		/// <summary>
		/// addin specific
		/// </summary>
		CostingSheetRowID,
		/// <summary>
		/// e.g. 15
		/// </summary>
		Count,
		/// <summary>
		/// Like the other members without documentation, this one still takes the next implicit
		/// number. Adding a summary is safe, but moving the member is not.
		/// </summary>
		CustomFieldName,
		/// <summary>
		/// This follows CustomFieldName directly. The pair keeps consecutive numbers only while
		/// nothing is placed between them.
		/// </summary>
		CustomFieldPrefix,
		/// <summary>
		/// e.g. 001
		/// </summary>
		ClientId,
		/// <summary>
		/// addin specific
		/// </summary>
		Description,
		/// <summary>
		/// addin specific
		/// </summary>
		DiskSpace,
		/// <summary>
		/// e.g. 00x355
		/// </summary>
		DocumentID,
		/// <summary>
		/// addin specific
		/// </summary>
		DocumentPart,
		/// <summary>
		/// addin specific
		/// </summary>
		DocumentType,
		/// <summary>
		/// e.g. 1
		/// </summary>
		DocumentVersion,
		/// <summary>
		/// EntityId, EntityName and EntityType keep their values only through their position in the
		/// list. Add new placeholders at the end to keep the existing numbers stable.
		/// </summary>
		EntityId,
		/// <summary>
		/// A rename keeps the numeric value the same but changes the member name. Any code that
		/// uses the name as text sees a different placeholder.
		/// </summary>
		EntityName,
		/// <summary>
		/// This is the placeholder name EntityType. It is separate from the EntityTypes enum, and
		/// no conversion between the two exists here.
		/// </summary>
		EntityType,
		/// <summary>
		/// addin specific
		/// </summary>
		FieldId,
		/// <summary>
		/// addin specific
		/// </summary>
		FieldList,
		/// <summary>
		/// addin specific
		/// </summary>
		FieldName,
		/// <summary>
		/// e.g. msproject.mpp
		/// </summary>
		FileName,
		/// <summary>
		/// addin specific
		/// </summary>
		FilterRowNumber,
		/// <summary>
		/// addin specific
		/// </summary>
		FolderName,
		/// <summary>
		/// addin specific
		/// </summary>
		FormulaColumnId,
		/// <summary>
		/// addin specific
		/// </summary>
		FormulaColumnId2,
		/// <summary>
		/// addin specific
		/// </summary>
		FormulaFunction,
		/// <summary>
		/// addin specific
		/// </summary>
		FormulaName,
		/// <summary>
		/// e.g. EUR
		/// </summary>
		FromCurrency,
		/// <summary>
		/// addin specific
		/// </summary>
		GroupId,
		/// <summary>
		/// HostName sits between GroupId and IntegerPartDigits alphabetically, but the values
		/// depend on position, not on sorting. Keep this in mind before re-sorting the list.
		/// </summary>
		HostName,
		/// <summary>
		/// addin specific
		/// </summary>
		IntegerPartDigits,
		/// <summary>
		/// addin specific
		/// </summary>
		InvalidValue,
		/// <summary>
		/// e.g. L1416
		/// </summary>
		ItemCategory,
		/// <summary>
		/// addin specific
		/// </summary>
		ItemCount,
		/// <summary>
		/// addin specific
		/// </summary>
		ItemDescription,
		/// <summary>
		/// e.g. 000010
		/// </summary>
		ItemId,
		/// <summary>
		/// e.g. 01
		/// </summary>
		InstanceNumber,
		/// <summary>
		/// e.g. CalculationVersionId=000355
		/// </summary>
		KeyValues,
		/// <summary>
		/// addin specific
		/// </summary>
		LayoutName,
		/// <summary>
		/// addin specific
		/// </summary>
		LayoutNameNew,
		/// <summary>
		/// addin specific
		/// </summary>
		LayoutNameOld,
		/// <summary>
		/// addin specific
		/// </summary>
		List,
		/// <summary>
		/// e.g. CalculationVersionId
		/// </summary>
		ListOfCalculationVersionIds,
		/// <summary>
		/// e.g. Id:15, Name:Version1
		/// </summary>
		ListOfCalculationVersionIdsAndNames,
		/// <summary>
		/// e.g. PlantCategory:F, Plant:0101
		/// </summary>
		ListOfFieldNameValuePairs,
		/// <summary>
		/// e.g. PC/Pc
		/// </summary>
		ListOfUnits,
		/// <summary>
		/// addin specific
		/// </summary>
		MasterDataValue,
		/// <summary>
		/// addin specific
		/// </summary>
		ManualValue,
		/// <summary>
		/// e.g. FERT1 or TG11/CHPP1
		/// </summary>
		Material,
		/// <summary>
		/// maximum
		/// </summary>
		Max,
		/// <summary>
		/// addin specific
		/// </summary>
		MaxLength,
		/// <summary>
		/// minimum
		/// </summary>
		Min,
		/// <summary>
		/// addin specific
		/// </summary>
		ModelObject,
		/// <summary>
		/// The list is mostly alphabetical but not strictly, for example NameOld and NameNew come
		/// earlier. Don't sort it, because sorting would renumber members.
		/// </summary>
		Name,
		/// <summary>
		/// e.g. 0
		/// </summary>
		NoOfEntries,
		/// <summary>
		/// e.g. 2
		/// </summary>
		NumberNonloadedAddins,
		/// <summary>
		/// e.g. 12
		/// </summary>
		NumberOfLifecycleVersions,
		/// <summary>
		/// addin specific
		/// </summary>
		NumberOfVersions,
		/// <summary>
		/// addin specific
		/// </summary>
		ObjectNameList,
		/// <summary>
		/// addin specific
		/// </summary>
		OverheadDescription,
		/// <summary>
		/// addin specific
		/// </summary>
		Optional,
		/// <summary>
		/// addin specific
		/// </summary>
		PageName,
		/// <summary>
		/// addin specific
		/// </summary>
		Plant,
		/// <summary>
		/// e.g. Cockpit, Open UI, RFC Connector, Administration, Material Manager
		/// </summary>
		PluginNames,
		/// <summary>
		/// e.g. 2
		/// </summary>
		Precision,
		/// <summary>
		/// addin specific
		/// </summary>
		PriceSource,
		/// <summary>
		/// e.g. 099
		/// </summary>
		ProcessId,
		/// <summary>
		/// e.g. 0x355
		/// </summary>
		ProjectId,
		/// <summary>
		/// e.g. APP_CFC
		/// </summary>
		ProjectName,
		/// <summary>
		/// addin specific
		/// </summary>
		PropertyName,
		/// <summary>
		/// addin specific
		/// </summary>
		PropertyName1,
		/// <summary>
		/// addin specific
		/// </summary>
		PropertyName2,
		/// <summary>
		/// e.g. 00x355x12
		/// </summary>
		ReferencedLifecycleVersionIds,
		/// <summary>
		/// e.g. 00x355
		/// </summary>
		ReferencingBaseVersionIds,
		/// <summary>
		/// e.g. 00x355x11
		/// </summary>
		ReferencingLifecycleVersionIds,
		/// <summary>
		/// addin specific
		/// </summary>
		RibbonApplicationArea,
		/// <summary>
		/// addin specific
		/// </summary>
		RibbonButtonCategory,
		/// <summary>
		/// addin specific
		/// </summary>
		RollupType,
		/// <summary>
		/// e.g. TA11
		/// </summary>
		SalesDocument,
		/// <summary>
		/// maximum number of decimal places
		/// </summary>
		Scale,
		/// <summary>
		/// addin specific
		/// </summary>
		SearchTerm,
		/// <summary>
		/// addin specific
		/// </summary>
		SelectedAccountGroupID,
		/// <summary>
		/// addin specific
		/// </summary>
		SelectedItemsCount,
		/// <summary>
		/// addin specific
		/// </summary>
		SystemId,
		/// <summary>
		/// addin specific
		/// </summary>
		TagName,
		/// <summary>
		/// addin specific
		/// </summary>
		TemplateHyperlink,
		/// <summary>
		/// addin specific
		/// </summary>
		Timestamp,
		/// <summary>
		/// e.g. EUR
		/// </summary>
		ToCurrency,
		/// <summary>
		/// addin specific
		/// </summary>
		TotalCount,
		/// <summary>
		/// e.g. kpc/kPC
		/// </summary>
		UoM,
		/// <summary>
		/// addin specific
		/// </summary>
		Url,
		/// <summary>
		/// addin specific
		/// </summary>
		UserId,
		/// <summary>
		/// e.g. 1
		/// </summary>
		VariantId,
		/// <summary>
		/// e.g. Variant1
		/// </summary>
		VariantName,
        /// <summary>
        /// e.g. BaseVersion
        /// </summary>
        VariantBaseVersionName,
        /// <summary>
        /// add specific
        /// </summary>
        VariantsId,
        /// <summary>
        /// addin specific
        /// </summary>
        Value,
		/// <summary>
		/// e.g. 1066
		/// </summary>
		WorkCenter,
		/// <summary>
		/// e.g. 3
		/// </summary>
		X,
		/// <summary>
		/// add specific uses for CLI
		/// </summary>
		MessageServerHost,
		/// <summary>
		/// MessageServerHost, MessageServerService and LogonGroup are appended near the end. This
		/// keeps the numbers of earlier members unchanged.
		/// </summary>
		MessageServerService,
		/// <summary>
		/// ActiveJobs is the last member and has the highest value. New members placed after it
		/// leave every existing value untouched.
		/// </summary>
		LogonGroup,
		/// <summary>
		/// e.g. 7/99
		/// </summary>
		ActiveJobs
	}
}
