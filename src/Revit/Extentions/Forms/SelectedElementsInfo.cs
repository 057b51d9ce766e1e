/*
 * Holds placement data for one selected Revit element: its id, insertion point and host, plus
 * optional facing and hand orientation and a rotation. Every field is read and written through
 * plain properties with no checks or copying, so callers get and share the same object references.
 */
using Autodesk.Revit.DB;

namespace TalroRo.Revit.Extentions.Forms;

public class SelectedElementsInfo
{
    private ElementId _id;
    private XYZ _insertionPoint;
    private Element _host;
    private XYZ _facingOrientation;
    private XYZ _handOrientation;
    private double _rotation;

    #region Accessors

    public XYZ HandOrientation
    {
        get => _handOrientation;
        set => _handOrientation = value;
    }

    public XYZ FacingOrientation
    {
        get => _facingOrientation;
        set => _facingOrientation = value;
    }

    public double Rotation
    {
        get => _rotation;
        set => _rotation = value;
    }

    public Element Host
    {
        get => _host;
        set => _host = value;
    }

    #endregion

    /// <summary>
    /// This shorter constructor leaves both orientations null and rotation at 0, so code reading
    /// those must handle unset values.
    /// </summary>
    public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
    }

    /// <summary>
    /// Arguments come in the order facing, rotation, hand orientation, which differs from the field
    /// order, so positional calls must follow it.
    /// </summary>
    public SelectedElementsInfo(ElementId id,
        XYZ insertionPoint,
        Element host,
        XYZ facing,
        double rotation,
        XYZ handOrientation)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
        _facingOrientation = facing;
        _rotation = rotation;
        _handOrientation = handOrientation;
    }

    #region Accessors

    public XYZ InsertionPoint
    {
        get => _insertionPoint;
        set => _insertionPoint = value;
    }

    public ElementId Id
    {
        get => _id;
        set => _id = value;
    }

    #endregion
}
