using System;

/// <summary>
/// The timed event; its sale holds until eventEndTime, and while that is unset there is no event.
/// </summary>
public static class cEventsManager {
	public static DateTime eventEndTime;

	public static bool IsEventSaleValid() {
		return DateTime.Now < eventEndTime;
	}
}
