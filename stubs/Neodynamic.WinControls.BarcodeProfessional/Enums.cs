// Stand-in for the enums of the Neodynamic BarcodeProfessional barcode control (not served by any
// registry): only the members the program names, one member per thing (see README).
namespace Neodynamic.WinControls.BarcodeProfessional
{
    /// <summary>Barcode symbologies the callers name. Spellings of one symbology are one member.</summary>
    public enum Symbology
    {
        // Numbered from 100 so that the bare numbers some callers cast to Symbology meet no
        // member, except 50, which the callers use for Aztec.
        AdditionalCode2D = 100,
        AUSPost,
        Codabar,
        Code11,
        Code128,
        Code128_A,
        Code128_Automatic,
        Code128_B,
        Code128_C,
        Code128_FCNC,
        Code128A,
        Code128B,
        Code128C,
        Code128Composite,
        Code128CompositeLinear,
        Code128CompositeStacked,
        Code128GS1,
        Code128GS1CompositeEAN128,
        Code16K,
        Code25IATA,
        Code25NoChecksum,
        Code39,
        Code39Extended,
        Code39I2of5,
        Code49,
        Code93,
        Code93Extended,
        CompactPDF417,
        DataBarExpandedCompositeLinear,
        DataBarExpandedStackedComposite,
        DataBarExpandedStackedCompositeLinear,
        DataMatrix,
        DUN14,
        EAN,
        EAN128FNC1,
        EAN128GS1CC,
        EAN13,
        EAN13_RK,
        EAN13GS1CC,
        EAN8,
        EAN8GS1CC,
        EANACCELERATED,
        EanJanAuto,
        EANSAFER,
        EanUpc,
        EmbededGS1AggregationLabelID96DataMatrixWithAQQRCode,
        Fixed,
        GS1_128,
        GS1_128_CCA,
        GS1_128_CCB,
        GS1_128_CCC,
        GS1AggregationLabelID96DataMatrix,
        GS1AggregationLabelID96DataMatrixWith267GRCode,
        GS1AggregationLabelQRCode,
        GS1Composite,
        GS1Composite_PDF417,
        GS1DataBar14,
        GS1DataBar14_CCA,
        GS1DataBar14_CCB,
        GS1DataBar14Stacked,
        GS1DataBar14Stacked_Omnidirectional,
        GS1DataBar14StackedOmnidirectional_CCA,
        GS1DataBar14StackedOmnidirectional_CCB,
        GS1DataBar14Truncated,
        GS1DataBar14TruncatedCCA,
        GS1DataBar14TruncatedCCB,
        GS1DataBarComposite,
        GS1DataBarExpanded,
        GS1DataBarExpanded_CCA,
        GS1DataBarExpanded_CCB,
        GS1DataBarExpandedComposite,
        GS1DataBarExpandedStacked,
        GS1DataBarExpandedStacked_CCA,
        GS1DataBarExpandedStacked_CCB,
        GS1DataBarLimited,
        GS1DataBarLimited_CCA,
        GS1DataBarLimited_CCB,
        GS1DataBarOmnidirectional,
        GS1DataBarOmniDirectional_CCA,
        GS1DataBarOmniDirectional_CCB,
        GS1DataBarStacked,
        GS1DataBarStacked_CCA,
        GS1DataBarStacked_CCB,
        GS1DataBarTruncated,
        GS1DataBarTruncated_CCA,
        GS1DataBarTruncated_CCB,
        GS1DataMatrix,
        GS1DataMatrix2,
        GTIN,
        HIBCCode128,
        Industrial2of5,
        INTELLIGENTMAIL,
        Interleaved2of5,
        ISBN,
        ISBN13,
        ISSN,
        ITF14,
        ITF16,
        JapanPost,
        KIX,
        MacroPDF417,
        MatrixImage,
        MaxiCode,
        MicroPDF417,
        MicroQRCode,
        MSI,
        MSIMod10,
        MSINoChecksum,
        MSIPlesseymark,
        myDataMatrix,
        myMicroQRCode,
        myQR,
        NoOut,
        NWPC,
        NWPM,
        NWPS,
        NWPT,
        OCR,
        PDF417,
        PDF417_GS1,
        PDF417Truncated,
        PDFGS1,
        Pharmacode,
        Pharmacode_1Track,
        PharmacodeNumeric,
        Planet,
        PostNet,
        PostnetZipCode12Digits,
        PostnetZipCode2Digits,
        PostnetZipCode7Digits,
        QRCode,
        QRGS1,
        Remark,
        RoyalMail,
        Scc14,
        ShippingLabel,
        UccEan128,
        UPCA,
        UPCA_2_AddOn_Horizontal,
        UPCA_5_AddOn_Horizontal,
        UPCAGS1CC,
        UPCCExtended,
        UPCE,
        UPCE0,
        UPCE1,
        UPCEAN128,
        UPCEGS1CC,
        UPCGS1,
        VoicePickCode,
        WinkCode,
        AztecCode = 50
    }

    /// <summary>Bearer bars drawn with BorderColor around or over and under the bars.</summary>
    public enum BearerBarStyle
    {
        None,
        Frame,
        HorizontalBars,
        TriangleBar
    }

    /// <summary>QR Code data mode.</summary>
    public enum QRCodeEncoding
    {
        Automatic,
        Numeric,
        AlphaNumeric,
        Byte,
        Kanji,
        ASCII,
        MixedModeUtf8,
        ExtendedChannelInterpretationUTF8
    }

    /// <summary>QR Code error correction level.</summary>
    public enum QRCodeErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    /// <summary>QR Code version (size); the callers only ask for the automatic choice.</summary>
    public enum QRCodeVersion
    {
        Automatic
    }

    /// <summary>Data Matrix encodation.</summary>
    public enum DataMatrixEncoding
    {
        AutoSelect,
        ASCII
    }

    /// <summary>Data Matrix symbol size, rows x columns.</summary>
    public enum DataMatrixFormat
    {
        Auto,
        Size10x10,
        Size12x12,
        Size14x14,
        Size16x16,
        Size18x18,
        Size20x20,
        Size22x22,
        Size24x24,
        Size26x26,
        Size32x32,
        Size36x36,
        Size40x40,
        Size44x44,
        Size48x48,
        Size52x52,
        Size64x64,
        Size72x72,
        Size80x80,
        Size88x88,
        Size96x96,
        Size104x104,
        Size120x120,
        Size132x132,
        Size144x144,
        C8x18,
        Size8x32,
        Size12x26,
        Size12x36,
        Size16x36,
        Size16x48
    }

    /// <summary>EAN/UPC add-on (supplement) length.</summary>
    public enum Supplement
    {
        None,
        Digits2,
        Digits5
    }

    /// <summary>Codabar start and stop characters.</summary>
    public enum CodabarStartStopChar
    {
        A,
        B,
        C,
        D
    }

    /// <summary>Unit of the sizes set on the control (BarWidth, BarHeight, module sizes, QuietZoneWidth ...).</summary>
    public enum BarcodeUnit
    {
        Pixel,
        Millimeter,
        Cm
    }

    /// <summary>Place of the human readable text.</summary>
    public enum Alignment
    {
        BelowCenter,
        AboveCenter
    }
}
