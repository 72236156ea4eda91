/*
 * A XAML markup extension that turns a resource key into a localized string. It resolves the Text
 * key against the embedded resource set, using GlobalStatic.CurrentCulture.
 */
using System;
using System.Reflection;
using System.Resources;
using DroneAssist.Resources.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DroneAssist.Extensions
{
    /// <summary>
    /// ContentProperty lets XAML pass the key positionally, so Text is set without naming it.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        private const string ResourceId = "DroneAssist.Resources.Localization.LocalizeResource";
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return null;
            ResourceManager resManager =
                new ResourceManager(ResourceId, IntrospectionExtensions.GetTypeInfo(typeof(TranslateExtension)).Assembly);
            // A key that is absent from the resources makes GetString return null.
            return resManager.GetString(Text, GlobalStatic.CurrentCulture);
        }
    }
}
