using System;
using Xamarin.Forms;
using System.Numerics;
using System.Reflection;

namespace LandeRel
{
    /// <summary>
    /// Provides helper methods to search for Xamarin.Forms views within a layout hierarchy.
    /// </summary>
    public static partial class VisualElementHelper
    {
        /// <summary>
        /// Finds a visual element inside the layout by property name and target type.
        /// </summary>
        /// <param name="type">The target UI type name (e.g., "ControllerTask").</param>
        /// <param name="layout">The layout to search within.</param>
        /// <param name="parameter">The property name to match (e.g., "controller").</param>
        /// <returns>The matching VisualElement if found; otherwise, null.</returns>
        public static VisualElement FindVisualElementByType(string type, View layout, string parameter)
        {
            // A type in the app namespace is tried first, so an app type wins over a Xamarin.Forms
            // type of the same name.
            Type targetType = Type.GetType($"LandeRel.{type}");

            if (targetType == null)
            {
                // The assembly-qualified name is needed because Type.GetType without one searches
                // only the calling assembly and core library.
                targetType = Type.GetType($"Xamarin.Forms.{type}, Xamarin.Forms.Core, Version=2.0.0.0, Culture=neutral, PublicKeyToken=null");
                if (targetType == null)
                    throw new InvalidOperationException("FindVisualElementByType - Type not found.");
            }

            // The generic method is fetched by reflection so that a type known only as a string
            // can be passed as its type argument.
            var method = typeof(VisualElementHelper).GetRuntimeMethod(nameof(FindUIElementByPropertyName), new[] { typeof(View), typeof(string) });
            if (method == null)
                throw new InvalidOperationException("FindVisualElementByType - Method not found.");

            // The result is cast to VisualElement, so the chosen type must return one or null.
            return (VisualElement)method.MakeGenericMethod(targetType).Invoke(null, new object[] { layout, parameter });
        }
    }
}
