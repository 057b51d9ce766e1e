/*
 * Keeps pairs linking a related Revit element to an inserted element, added singly and removed by
 * the inserted element's UniqueId.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TalroRo.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items;
        public InsertedElementData() { 
            Items = new List<InsertedElementDataItem>();
        }
        /// <summary>
        /// Builds a pair and appends it through the other overload, returning it to the caller.
        /// </summary>
        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement) {
            InsertedElementDataItem item = new InsertedElementDataItem();
            item.RelatedElement = RelatedElement;
            item.InsertedElement = InsertedElement;
            AddItem(item);
            return item;
        }
        public void AddItem(InsertedElementDataItem item)
        {
            // Items is public and may be null, so it is recreated first.
            if (this.Items == null)
            {
                this.Items = new List<InsertedElementDataItem>();
            }
            this.Items.Add(item);
        }
        public void Delete(Element Inserted) {
            if (Items != null) { 
                foreach(InsertedElementDataItem item in Items)
                {
                    if(item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(item);
                        // Stops after the first match; continuing the foreach after Remove would
                        // throw.
                        break;
                    }
                }
            }
        }
    }
}
