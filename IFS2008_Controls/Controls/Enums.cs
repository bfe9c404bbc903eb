using System;

namespace IFS2008_Controls
{
    /// <summary>What the number box accepts. The forms name some kinds several ways; the names of one kind share its value.</summary>
    public enum TypeTextBox
    {
        Number = 0,
        Decimal = 1,
        Money = 2,
        tyMoney = Money,
        TienVN = Money,
        Decimal_4 = 3,
        Price4 = Decimal_4,
        LongTyte = 4,
        Integer = 5,
        INTERGER = Integer,
        TUYENG = Integer,
        tyDoubleNT = 6,
        TienNT = tyDoubleNT,
        tyNN_NT = 7,
        TyGia = tyNN_NT,
        is_TyGia = tyNN_NT,
        Price2 = 8,
        DonGia = Price2,
        Price3 = 9,
        Signed_NotSeperated = 10,
        Diablechange = 11,
        is_MA_NGUYENTE = 12,
        is_MA_HTOAN = 13
    }

    /// <summary>Digits after the decimal mark of a number box.</summary>
    public enum ApterDecimal
    {
        Zero = 0,
        ZERO = Zero,
        _0 = Zero,
        zero_Digit = Zero,
        lk0So = Zero,
        Decimalseroe = Zero,
        Number_m_0 = Zero,
        Number_m_1 = 1,
        Two = 2,
        TwoNumber = Two,
        Digit2 = Two,
        After2 = Two,
        _2 = Two
    }

    /// <summary>Most digits before the decimal mark of a number box.</summary>
    public enum OverDecimal
    {
        Number_M_1 = 1,
        two_Digits = 2,
        TWO = two_Digits,
        Seven = 7,
        twelve_DigitsOrMore = 12,
        TWELVE = twelve_DigitsOrMore,
        Thirteen = 13,
        _13 = Thirteen,
        MaxLength13 = Thirteen,
        MAX_13_2 = Thirteen,
        Fifteen = 15,
        Number_M_6 = 16,
        Seventeen = 17,
        seventeen = Seventeen,
        _17 = Seventeen,
        lk17So = Seventeen,
        MAX_17_2 = Seventeen
    }

    /// <summary>Digits in a group between thousands separators.</summary>
    public enum NumofGroup
    {
        Three = 3,
        ThreeGroup = Three,
        _3 = Three,
        _03 = Three,
        lk_3So = Three
    }

    /// <summary>The checks of CValidataField and their messages.</summary>
    public enum TypeCheck
    {
        IsNull,
        IsLargerMaxlength,
        IsGreatMinLength,
        IsMinAndMax,
        IsTrungID,
        IsMaxValue,
        IsMaxAndMinValues,
        GetmsgQuestionMultiDelRows,
        GetmsgQuestionSingleDelRow,
        GetmsgErroRowNotDel
    }

    /// <summary>What a catalogue dialog was opened for.</summary>
    public enum enumAction
    {
        Them,
        ThemNhomChinh,
        Sua,
        SaoChep
    }

    /// <summary>Key codes for keybd_event.</summary>
    public static class CharacterCheck
    {
        public const byte VK_TAB = 0x09;
        public const uint KEYEVENTF_KEYUP = 0x0002;
    }
}
