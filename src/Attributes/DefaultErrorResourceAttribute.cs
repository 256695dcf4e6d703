using System;

namespace Sap.Talritec.Utilities.Attributes
{
	/// <summary>
	/// Attribute defines which error resource information should be displayed when an exception is serialized to the client and no localized resource was found.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class DefaultErrorResourceAttribute : Attribute
	{
		/// <summary>
		/// Gets the error resource title key.
		/// </summary>
		public string Title { get; private set; }

		/// <summary>
		/// Gets the error resource message key.
		/// </summary>
		public string Message { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="DefaultErrorResourceAttribute"/> class.
		/// </summary>
		/// <param name="title">The title.</param>
		/// <param name="message">The message.</param>
		public DefaultErrorResourceAttribute(string title, string message)
		{
			// Both values are stored as given, with no null or empty check. A null key reaches
			// whoever reads the attribute.
			Title = title;
			Message = message;
		}
	}
}
