/*
 * Attributes that tag members with licensing data (a license with name, price and note, a product
 * with a count and unit), a chart type that is allowed, and a report filter name together with
 * whether that filter must be set.
 */
using System;
using System.Linq;

namespace Lantelin.Cloud.Core.Types
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ProductAttribute : Attribute
    {
        public LicenseProduct Name { get; private set; }

        public int Count { get; private set; }

        public string Unit { get; set; }

        /// <summary>
        /// Computed from Name on every read rather than stored, so it always follows the product
        /// given to the constructor.
        /// </summary>
        public string Desc { get => Lantelin.Cloud.Core.Tools.DescriptionValue.GetDescription(Name); }

        public ProductAttribute(LicenseProduct name, int Count, string Unit)
        {
            this.Name = name;
            this.Count = Count;
            this.Unit = Unit;
        }



    }


    /// <summary>
    /// Display name, price and optional note of a license.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LicenseAttribute : Attribute
    {
        public string Name { get; private set; }

        public int Price { get; private set; }

        public string Note { get; private set; }

        public LicenseAttribute(string Name, int Price, string Note = "")
        {
            this.Name = Name;
            this.Price = Price;
            this.Note = Note;
        }
    }


    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AllowedChartTypeAttribute : Attribute
    {
        public ChartType Chart { get; private set; }

        public AllowedChartTypeAttribute(ChartType chart)
        {
            Chart = chart;
        }
    }

    /// <summary>
    /// With no AttributeUsage of its own, this takes the language defaults, so only one may sit on
    /// a given target.
    /// </summary>
    public class ReportAttribute : Attribute
    {
        public string FilterName { get; private set; }
        public bool FilterRequired { get; private set; }

        public ReportAttribute(string FilterName = "", bool FilterRequired = false)
        {
            this.FilterName = FilterName;
            this.FilterRequired = FilterRequired;
        }
    }

}
