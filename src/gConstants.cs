public static class gConstants {
	/// <summary>
	/// Codes sent to the server with bad purchase data.
	/// </summary>
	public enum ErrorCodes { InAppNullExceptionError, InAppExceptionError }
}
