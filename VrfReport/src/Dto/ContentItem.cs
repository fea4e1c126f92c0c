using System.Collections.Generic;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    /// <summary>
    /// One line of the contents page: its title, the page it starts on (0 while unknown) and its
    /// sub-items. Id is the system the line belongs to, -1 for project-wide lines.
    /// </summary>
    public class ContentItem
    {
        public ContentItem(string value)
        {
            Value = value;
            Id = -1;
            LocalizationId = VrfLocalization.Unknown;
            ContentSubItems = new ContentItems();
        }

        public ContentItem(VrfLocalization localization) : this(new VrfLocalizedString(localization).Value)
        {
            LocalizationId = localization;
        }

        public string Value { get; private set; }

        public VrfLocalization LocalizationId { get; private set; }

        public int Id { get; set; }

        public int PageNumber { get; set; }

        public string FormatedPageNumber
        {
            get { return PageNumber == 0 ? string.Empty : PageNumber.ToString(); }
        }

        public ContentItems ContentSubItems { get; private set; }
    }

    public class ContentItems : List<ContentItem>
    {
        /// <summary>
        /// With system id -1, the project-wide line of that localization. Otherwise the line of that
        /// system itself for Unknown, or its sub-item of that localization. Null when none matches.
        /// </summary>
        public ContentItem GetContentItem(int systemId, VrfLocalization localization)
        {
            foreach (ContentItem item in this)
            {
                if (systemId == -1)
                {
                    if (item.Id == -1 && item.LocalizationId == localization)
                        return item;
                }
                else if (item.Id == systemId)
                {
                    if (localization == VrfLocalization.Unknown)
                        return item;
                    foreach (ContentItem subItem in item.ContentSubItems)
                    {
                        if (subItem.LocalizationId == localization)
                            return subItem;
                    }
                }
            }
            return null;
        }
    }
}
