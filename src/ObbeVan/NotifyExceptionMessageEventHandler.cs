/*
 * Delegate signature for handlers that receive a message together with an exception.
 */
using System;
namespace ObbeVan
{
	internal delegate void NotifyExceptionMessageEventHandler(string message, Exception exception);
}
