// Stands in for the ExportRendererAttribute of Xamarin.Forms.Platform.Android: names the renderer
// that the platform creates for a Forms element type (the first type; the renderer is the second).
using System;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}
}
