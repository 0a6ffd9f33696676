using System;
using System.Collections.Generic;

namespace BRIRITOR.Editor.Domain
{
    /// <summary>
    /// Laser is 0, so an unset FuentesLaser field defaults to Laser and not TrueType.
    /// </summary>
    public enum FuentesLaser
    {
        TrueType = 1,
        Laser = 0
    }

    /// <summary>
    /// The values are implicit and start at 0, so Text is the default for an unset field.
    /// </summary>
    public enum ObjectClasses
    {
        Text,
        Barcode,
        Image,
        Line,
        Frame,
        Cercle
    }

    /// <summary>
    /// None is declared last and has the value 7, so an unset ObjectTypes field defaults to
    /// Literal, not None.
    /// </summary>
    public enum ObjectTypes
    {
        Literal,
        Variable,
        Formula,
        Counter,
        DateTime,
        Image,
        Cercle,
        None,
        /// <summary>
        /// Codigo de barras elegido como tipo de objeto (ObjectType nunca lo devuelve: un codigo es Formula).
        /// </summary>
        Barcode
    }

    /// <summary>
    /// Rotate_0 is 0, so an unset RotationAngle field means no rotation. Reordering the members
    /// changes every stored number.
    /// </summary>
    [Serializable]
    public enum RotationAngle
    {
        Rotate_0,
        Rotate_90,
        Rotate_180,
        Rotate_270
    }

    /// <summary>
    /// Esta interface es para los objetos FormulaObject. 
    /// </summary>
    public interface iFormulaObject
    {
        /// <summary>
        /// FormulaName, nombre de la formula creada, ver clase DefinirFormula
        /// </summary>
        string FormulaName { get; set; }
        /// <summary>
        /// listaDeObjetos, objeto interno de la clase FormulaObject que guarda la lista de de objetos que 
        /// se han seleccionado en el comboBoxFormula (todos los objetos del diseño) para crear la formula.
        /// </summary>
        List<object> listaDeObjetos { get; set; }
    }

    public interface iDateTimeObject
    {
        string NombreVariable { get; set; }
        string FormatoFecha { get; set; }
        string IdiomaFecha { get; set; }
        int offsetCaducidad { get; set; }
        string UnidadCaducidad { get; set; }
    }

    public interface iVariableObject
    {
        string NombreVariable { get; set; }
        byte AlineaciondelaVariableMultilinea { get; set; }
    }

    /// <summary>
    /// The start, end, jump and value members are long, while the minimum digit count is int.
    /// </summary>
    public interface iCounterObject
    {
        long CounterValue { get; set; }
        long CounterJump { get; set; }
        long CounterDirection { get; set; }
        int CounterMinimumDigits { get; set; }
        long CounterFormat { get; set; }
        long CounterEndValue { get; set; }
        long CounterStartValue { get; set; }
        string NombreVariable { get; set; }

        long SumarCada { get; set; }
    }

    public interface iLaserObject
    {
        FuentesLaser TipoFuente { get; set; }

        bool Propiedades { get; set; }
        int LasFreq { get; set; }
        int Duty { get; set; }
        int MarkSpeed { get; set; }
        int JumpSpeed { get; set; }
        int MarkDelay { get; set; }
        int JumpDelay { get; set; }
        int PolDelay { get; set; }
        int LonDelay { get; set; }
        int LoffDelay { get; set; }

    }

    /// <summary>
    /// Interfaces marca: solo sirven para saber de que tipo y clase es un objeto (ver BaseObject.ObjectType y ObjectClass).
    /// </summary>
    public interface iLiteralObject
    {
    }

    public interface iLineObject
    {
    }

    public interface iFrameObject
    {
    }

    public interface iCercleObject
    {
    }
}
