/*
 * Abstract barcode base that adds no members to BaseObject.
 */
using System;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Util;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public abstract class BaseBarcodeObject : BaseObject
    {
    }
}
