/*
 * Reads the Description attribute of an enum member, falling back to the member's name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Lantelin.Cloud.Core.Tools
{
    public static class DescriptionValue
    {
        public static string GetDescription(Enum value)
        {
            var attribute = value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}
