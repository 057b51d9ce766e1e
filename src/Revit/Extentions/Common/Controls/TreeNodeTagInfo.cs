/*
 * Carries the Revit category, family and type ids plus an optional preview bitmap for one tree
 * node. Both constructors fill the fields, and every value can be replaced later through its
 * property.
 */
using Autodesk.Revit.DB;

namespace TalroRo.Revit.Extentions.Common.Controls
{
    public class TreeNodeTagInfo
    {
        /// <summary>
        /// Neither constructor sets this, so it starts false, and nothing here ties it to
        /// PreviewImage.
        /// </summary>
        public bool NoImage { get; set; }

        private ElementId _categoryId;
        private System.Drawing.Bitmap _previewImage;
        private ElementId _typeId;
        private ElementId _familyId;

        /// <summary>
        /// Leaves FamilyId unset, so it stays null until the property is assigned.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId typeId, System.Drawing.Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _previewImage = image;
        }

        /// <summary>
        /// The family id comes before the type id in this overload.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId famId, ElementId typeId, System.Drawing.Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _familyId = famId;
            _previewImage = image;
        }
        public ElementId TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        public ElementId FamilyId
        {
            get { return _familyId; }
            set { _familyId = value; }
        }

        public System.Drawing.Bitmap PreviewImage
        {
            get { return _previewImage; }
            set { _previewImage = value; }
        }

        public ElementId CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
    }
}
