using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums
{
	/// <summary>
	/// Причина получения данных о позиции.
	/// </summary>
	[Flags]
	public enum TriggerReason
	{
		/// <summary>
		/// Причин нет.
		/// </summary>
		None = 0b_0000_0000,

		/// <summary>
		/// Положение транспортного средства изменилось.
		/// </summary>
		PositionChanged = 0b_0000_0100,

		/// <summary>
		/// По истечении интервала времени.
		/// </summary>
		TimeElapsed = 0b_0000_1000,

		/// <summary>
		/// Состояние батареи изменилось.
		/// </summary>
		BatteryChanged = 0b_0001_0000,
	}
}
