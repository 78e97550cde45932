namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums
{
	/// <summary>
	/// Режим сбора данных передачи данных.
	/// </summary>
	public enum DataCollectMode
	{
		/// <summary>
		/// Не установлен.
		/// </summary>
		None,

		/// <summary>
		/// В нормальном режиме.
		/// </summary>
		Normal,

		/// <summary>
		/// В режиме экономии.
		/// </summary>
		PowerSave,
	}

	/// <summary>
	/// Same members in the same order as DataCollectMode, so casts between the two map None, Normal
	/// and PowerSave to each other.
	/// </summary>
	public enum DataCollectionMode
	{
		None,

		Normal,

		PowerSave,
	}
}
