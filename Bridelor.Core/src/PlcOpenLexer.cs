/*
 * Splits Structured Text source into symbols one at a time, keeping the current symbol, its text
 * and the read position as mutable state on the instance. Init loads a string and resets the
 * position, and each NewSy call then moves past exactly one token. ReadNext and Peek skip comments
 * for a parser, while GetWordColorTable walks the whole input with comments kept and maps each
 * word to a display category through ColorTable. SavePos and RollBack capture and restore the
 * reading state so a caller can look ahead and back out. The KeyWords table decides which letter
 * runs become keywords, types or functions, and callers can extend it with their own type and
 * method names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Bridelor.Core
{
    /// <summary>
    /// Lexing state lives in properties of the instance, so one instance reads one input at a time.
    /// Names added through the two Add methods change only this instance's tables.
    /// </summary>
    public class PlcOpenLexer
    {

        
        
        public PlcOpenLexer()
        {
            // Both tables are filled before any lexing can happen. NewSy relies on KeyWords to
            // classify letter runs and single characters, and GetWordColorTable relies on
            // ColorTable.
            InitKeyWords();
            InitColorTable();
        }
        /// <summary>
        /// symbols classification
        /// </summary>
        public enum Symbol
        {
            /// <summary>
            /// Produced only when comments are not skipped, that is from GetWordColorTable.
            /// ReadNext and Peek step over comments instead.
            /// </summary>
            comment,
            RETURN, EXIT, REPEAT, UNTIL, ENDREPEAT, FOR, TO, BY, ENDFOR, WHILE, DO, ENDWHILE, CASE, OF, ENDCASE, IF, THEN, ELSE, ELSIF, ENDIF,
            AND, OR, XOR, NOT,
            /// <summary>
            /// GT, GE, NE, LE and LT come only from the '&lt;' and '&gt;' character checks in
            /// NewSy. The words "GT", "LE" and so on are mapped to reserved instead.
            /// </summary>
            GT,GE, EQ, NE,LE, LT,
            plus, minus, mult, div, MOD,
            leftPar, rightPar, leftBracket, rightBracket,
            /// <summary>
            /// valueKey comes from "$value" in any letter case. numberVal covers only runs of
            /// decimal digits.
            /// </summary>
            valueKey, primitiveType, complexType, numberVal, boolVal, ident, stringVal,
            realSingleParFun, realDoubleParFun, anyValSingleParFun, anyVal2ToInfiniteParFun, anyVal3ParFun,
            anyVal3ToInfiniteFirstIsIntFun, anyVal3ParFirstIsBoolFun,
            intSizeOfFun,
            intDoubleParFun,
            /// <summary>
            /// Given only to names registered through AddCustomMethodToDictionary. It has no
            /// ColorTable entry, so it is colored Default.
            /// </summary>
            customFun,
            intSingleStringInFun, intDoubleStringInFun, string2StringInFun, string2String1IntInFun, string1String1IntInFun,
            string1String2IntInFun, string2String2IntInFun,
            toReal, toInt, toBool, toString, toTime,
            /// <summary>
            /// eof is both the initial value of Sy and the result once the position reaches the
            /// end. invalid marks any character or sequence no other rule accepts, and lexing
            /// carries on after it rather than throwing.
            /// </summary>
            eof, point, comma, invalid, colon, semiColon, setVal,
            /// <summary>
            /// timeVal is produced for literals such as T#1h30m whose units appear in descending
            /// order.
            /// </summary>
            reserved,timeVal
        }
        /// <summary>
        /// symbols classification to allow color separation
        /// </summary>
        public enum SymbolType
        {
            /// <summary>
            /// These are display categories. Any Symbol without a ColorTable entry, such as ident,
            /// valueKey or customFun, falls back to Default.
            /// </summary>
            Method,Statement, Operator, Constant, Invalid, Reserved, Default, Comment
        }
        /// <summary>
        /// Allows the creation of a savePoint used to allow rollback
        /// </summary>
        internal struct SavePoint: IEquatable<SavePoint>
        {
            /// <summary>
            /// absolute position
            /// </summary>
            public int posAbsolute;
            /// <summary>
            /// type of symbol
            /// </summary>
            public Symbol symbol;
            /// <summary>
            /// value associated to the symbol
            /// </summary>
            public string value;
            /// <summary>
            /// ST expression corresponding to the symbol
            /// </summary>
            public string word;
            /// <summary>
            /// Two save points match only when all four fields match, so equal save points would
            /// leave the lexer in the same state after RollBack.
            /// </summary>
            public override bool Equals(object? obj)
            {
                if (obj is SavePoint a )
                {
                    return a.posAbsolute == posAbsolute && a.symbol == symbol && a.value == value && a.word == word;
                }
                return false;
            }
            public override int GetHashCode()
            {
                // Combines the symbol, the first character of value and the position. For symbol
                // code 2, value "A" (65) and position 7 this gives 20000 + 6500 + 7 = 26507. Each
                // input is a field that Equals compares, so equal save points always hash the
                // same.
                int hash1 = 0;
                // An empty value contributes zero instead of indexing past its end.
                if (value.Length > 0)
                {
                    hash1 = value[0];
                }
                return (int)symbol * 10000 + hash1 * 100 + posAbsolute;
            }
            /// <summary>
            /// Definition for == comparison instead of value equality comparison
            /// </summary>
            public static bool operator ==(SavePoint left, SavePoint right)
            {
                return left.Equals(right);
            }
            /// <summary>
            /// Definition for != comparison instead of value inequality comparison
            /// </summary>
            public static bool operator !=(SavePoint left, SavePoint right)
            {
                return !(left == right);
            }

            /// <summary>
            /// This is the typed form used through IEquatable, which avoids boxing the struct the
            /// way Equals(object) does.
            /// </summary>
            public bool Equals(SavePoint other)
            {
                return other.posAbsolute == posAbsolute && other.symbol == symbol && other.value == value && other.word == word;
            }
        }
        /// <summary>
        /// Dictionary used to associate the string corresponding to each symbol
        /// </summary>
        private readonly Dictionary<string, Symbol> KeyWords = new Dictionary<string, Symbol>(997);
        /// <summary>
        /// Dictionary used to associate type for display color
        /// </summary>
        private readonly Dictionary<Symbol, SymbolType> ColorTable = new Dictionary<Symbol, SymbolType>(251);
        /// <summary>
        /// Adds a name of a complex type to the KeyWords dictionary
        /// </summary>
        public bool AddComplexTypeToDictionary(string name)
        {
            // Names are stored in upper case because NewSy uppercases every letter run before the
            // lookup, which makes type names case-insensitive. A name already present is refused
            // with false and left unchanged, and this includes built-in keywords, primitive types
            // and reserved words. Null also returns false.
            if (name is null) return false;
            bool b = !KeyWords.TryGetValue(name.ToUpper(),out _);
            if (b)
            {
                // From here on this name lexes as complexType, which ColorTable shows as a
                // Statement.
                KeyWords.Add(name.ToUpper(), Symbol.complexType);
            }
            return b;
        }
        /// <summary>
        /// Adds a name of custom method to the KeyWords dictionary (method that must be defined in the main executable using the library)
        /// </summary>
        public bool AddCustomMethodToDictionary(string name)
        {
            // Follows the same rules as AddComplexTypeToDictionary. Null or an existing entry
            // gives false; otherwise the upper-case name is added and true is returned.
            if (name is null) return false;
            bool b = !KeyWords.TryGetValue(name.ToUpper(), out _);
            if (b)
            {
                // customFun has no ColorTable entry, so these names are colored Default by
                // GetWordColorTable.
                KeyWords.Add(name.ToUpper(), Symbol.customFun);
            }
            return b;
        }
        /// <summary>
        /// Initialization of the dictionary KeyWords
        /// </summary>
        private void InitKeyWords()
        {
            // first we will initialise all ST Keywords to parse in order to check if a variable declared in a PLC Open File was not declared with a reserver name
            //keywords devant être initialisés
            KeyWords.Add("AND", Symbol.AND);
            // Dictionary.Add throws on a repeated key, so each spelling may appear only once in
            // this method. Keys must be upper case to match the upper-cased lookups in NewSy.
            KeyWords.Add("OR", Symbol.OR);
            KeyWords.Add("XOR", Symbol.XOR);
            KeyWords.Add("NOT", Symbol.NOT);
            // Both boolean literals share one symbol. Callers tell them apart through Value, which
            // holds the upper-cased text.
            KeyWords.Add("TRUE", Symbol.boolVal);
            KeyWords.Add("FALSE", Symbol.boolVal);

            KeyWords.Add("MOD", Symbol.MOD);

            KeyWords.Add("SIZEOF", Symbol.intSizeOfFun);


            KeyWords.Add("FIND", Symbol.intDoubleStringInFun);
            KeyWords.Add("LEN", Symbol.intSingleStringInFun);

            // Several names share one symbol here and in the function groups below. The specific
            // function is known only from Value, not from Sy.
            KeyWords.Add("SHL", Symbol.intDoubleParFun);
            KeyWords.Add("SHR", Symbol.intDoubleParFun);
            KeyWords.Add("ROL", Symbol.intDoubleParFun);
            KeyWords.Add("ROR", Symbol.intDoubleParFun);

            KeyWords.Add("ACOS", Symbol.realSingleParFun);
            KeyWords.Add("ASIN", Symbol.realSingleParFun);
            KeyWords.Add("ATAN", Symbol.realSingleParFun);
            KeyWords.Add("COS", Symbol.realSingleParFun);
            KeyWords.Add("EXP", Symbol.realSingleParFun);
            KeyWords.Add("LN", Symbol.realSingleParFun);
            KeyWords.Add("LOG", Symbol.realSingleParFun);
            KeyWords.Add("SIN", Symbol.realSingleParFun);
            KeyWords.Add("SQRT", Symbol.realSingleParFun);
            KeyWords.Add("TAN", Symbol.realSingleParFun);

            KeyWords.Add("EXPT", Symbol.realDoubleParFun);

            KeyWords.Add("ABS", Symbol.anyValSingleParFun);

            KeyWords.Add("MAX", Symbol.anyVal2ToInfiniteParFun);
            KeyWords.Add("MIN", Symbol.anyVal2ToInfiniteParFun);

            KeyWords.Add("LIMIT", Symbol.anyVal3ParFun);

            KeyWords.Add("MUX", Symbol.anyVal3ToInfiniteFirstIsIntFun);

            KeyWords.Add("SEL", Symbol.anyVal3ParFirstIsBoolFun);


            KeyWords.Add("TO_BOOL", Symbol.toBool);
            // TO_BIT yields the same toBool symbol as TO_BOOL.
            KeyWords.Add("TO_BIT", Symbol.toBool);

            KeyWords.Add("TO_BYTE", Symbol.toInt);
            KeyWords.Add("TO_WORD", Symbol.toInt);
            KeyWords.Add("TO_DWORD", Symbol.toInt);
            KeyWords.Add("TO_LWORD", Symbol.toInt);

            KeyWords.Add("TO_SINT", Symbol.toInt);
            KeyWords.Add("TO_USINT", Symbol.toInt);

            KeyWords.Add("TO_INT", Symbol.toInt);
            KeyWords.Add("TO_UINT", Symbol.toInt);

            KeyWords.Add("TO_DINT", Symbol.toInt);
            KeyWords.Add("TO_UDINT", Symbol.toInt);
            KeyWords.Add("TO_LINT", Symbol.toInt);
            KeyWords.Add("TO_ULINT", Symbol.toInt);

            KeyWords.Add("TO_REAL", Symbol.toReal);
            KeyWords.Add("TO_LREAL", Symbol.toReal);

            KeyWords.Add("TO_STRING", Symbol.toString);

            KeyWords.Add("TO_TIME", Symbol.toTime);


            KeyWords.Add("CONCAT", Symbol.string2StringInFun);
            KeyWords.Add("DELETE", Symbol.string1String2IntInFun);
            KeyWords.Add("MID", Symbol.string1String2IntInFun);
            KeyWords.Add("INSERT", Symbol.string2String1IntInFun);

            KeyWords.Add("LEFT", Symbol.string1String1IntInFun);
            KeyWords.Add("RIGHT", Symbol.string1String1IntInFun);


            KeyWords.Add("REPLACE", Symbol.string2String2IntInFun);


            // Type names lex as primitiveType. AddComplexTypeToDictionary refuses these spellings
            // because they are already keys.
            KeyWords.Add("BOOL", Symbol.primitiveType);
            KeyWords.Add("BIT", Symbol.primitiveType);
            KeyWords.Add("BYTE", Symbol.primitiveType);
            KeyWords.Add("WORD", Symbol.primitiveType);
            KeyWords.Add("DWORD", Symbol.primitiveType);
            KeyWords.Add("LWORD", Symbol.primitiveType);
            KeyWords.Add("SINT", Symbol.primitiveType);
            KeyWords.Add("USINT", Symbol.primitiveType);
            KeyWords.Add("INT", Symbol.primitiveType);
            KeyWords.Add("UINT", Symbol.primitiveType);
            KeyWords.Add("DINT", Symbol.primitiveType);
            KeyWords.Add("UDINT", Symbol.primitiveType);
            KeyWords.Add("LINT", Symbol.primitiveType);
            KeyWords.Add("ULINT", Symbol.primitiveType);
            KeyWords.Add("REAL", Symbol.primitiveType);
            KeyWords.Add("LREAL", Symbol.primitiveType);
            KeyWords.Add("STRING", Symbol.primitiveType);
            KeyWords.Add("WSTRING", Symbol.primitiveType);
            

            // Single-character entries are reached only by the fallback branch at the end of
            // NewSy, which looks up one character at a time. Multi-character operators such as :=,
            // <= and <> are built by their own branches instead.
            KeyWords.Add("(", Symbol.leftPar);
            KeyWords.Add(")", Symbol.rightPar);
            KeyWords.Add("[", Symbol.leftBracket);
            KeyWords.Add("]", Symbol.rightBracket);
            KeyWords.Add(".", Symbol.point);
            KeyWords.Add(",", Symbol.comma);
            KeyWords.Add(";", Symbol.semiColon);
            // A lone '=' is comparison. The colon branch produces ':=' as setVal, never through
            // this table.
            KeyWords.Add("=", Symbol.EQ);

            KeyWords.Add("+", Symbol.plus);
            KeyWords.Add("-", Symbol.minus);
            KeyWords.Add("*", Symbol.mult);
            KeyWords.Add("/", Symbol.div);


            // NewSy treats an underscore as part of a word, so END_IF is read as one run and found
            // here.
            KeyWords.Add("IF", Symbol.IF);
            KeyWords.Add("THEN", Symbol.THEN);
            KeyWords.Add("ELSIF", Symbol.ELSIF);
            KeyWords.Add("ELSE", Symbol.ELSE);
            KeyWords.Add("END_IF", Symbol.ENDIF);
            KeyWords.Add("CASE", Symbol.CASE);
            KeyWords.Add("OF", Symbol.OF);
            KeyWords.Add("END_CASE", Symbol.ENDCASE);
            KeyWords.Add("RETURN", Symbol.RETURN);
            KeyWords.Add("EXIT", Symbol.EXIT);
            KeyWords.Add("REPEAT", Symbol.REPEAT);
            KeyWords.Add("UNTIL", Symbol.UNTIL);
            KeyWords.Add("END_REPEAT", Symbol.ENDREPEAT);
            KeyWords.Add("FOR", Symbol.FOR);
            KeyWords.Add("BY", Symbol.BY);
            KeyWords.Add("TO", Symbol.TO);
            KeyWords.Add("END_FOR", Symbol.ENDFOR);
            KeyWords.Add("WHILE", Symbol.WHILE);
            KeyWords.Add("DO", Symbol.DO);
            KeyWords.Add("END_WHILE", Symbol.ENDWHILE);


            //for type validation purposes
            KeyWords.Add("ADD", Symbol.reserved);
            // These names map to reserved. A word such as DIV or EQ therefore never lexes as an
            // identifier or as the matching operator.
            KeyWords.Add("ADR", Symbol.reserved);
            KeyWords.Add("ANDN", Symbol.reserved);
            KeyWords.Add("ARRAY", Symbol.reserved);
            KeyWords.Add("AT", Symbol.reserved);
            KeyWords.Add("BITADR", Symbol.reserved);
            KeyWords.Add("CAL", Symbol.reserved);
            KeyWords.Add("CALC", Symbol.reserved);
            KeyWords.Add("CALCN", Symbol.reserved);
            KeyWords.Add("CONSTANT", Symbol.reserved);
            KeyWords.Add("DATE", Symbol.reserved);
            KeyWords.Add("DIV", Symbol.reserved);
            KeyWords.Add("DT", Symbol.reserved);
            KeyWords.Add("END_STRUCT", Symbol.reserved);
            KeyWords.Add("END_TYPE", Symbol.reserved);
            KeyWords.Add("END_VAR", Symbol.reserved);
            KeyWords.Add("EQ", Symbol.reserved);
            KeyWords.Add("FUNCTION", Symbol.reserved);
            KeyWords.Add("FUNCTION_BLOCK", Symbol.reserved);
            KeyWords.Add("GE", Symbol.reserved);
            KeyWords.Add("GT", Symbol.reserved);
            KeyWords.Add("INDEXOF", Symbol.reserved);
            KeyWords.Add("JMP", Symbol.reserved);
            KeyWords.Add("JMPC", Symbol.reserved);
            KeyWords.Add("JMPCN", Symbol.reserved);
            KeyWords.Add("LD", Symbol.reserved);
            KeyWords.Add("LDN", Symbol.reserved);
            KeyWords.Add("LE", Symbol.reserved);
            KeyWords.Add("LT", Symbol.reserved);
            KeyWords.Add("LTIME", Symbol.reserved);
            KeyWords.Add("METHOD", Symbol.reserved);
            KeyWords.Add("MOVE", Symbol.reserved);
            KeyWords.Add("MUL", Symbol.reserved);
            KeyWords.Add("NE", Symbol.reserved);
            KeyWords.Add("ORN", Symbol.reserved);
            KeyWords.Add("PARAMS", Symbol.reserved);
            KeyWords.Add("PERSISTENT", Symbol.reserved);
            KeyWords.Add("POINTER", Symbol.reserved);
            KeyWords.Add("PROGRAM", Symbol.reserved);
            // The single letters R and S are included, and lookups ignore case. Variables named r
            // or s therefore also lex as reserved.
            KeyWords.Add("R", Symbol.reserved);
            KeyWords.Add("READ_ONLY", Symbol.reserved);
            KeyWords.Add("READ_WRITE", Symbol.reserved);
            KeyWords.Add("REFERENCE", Symbol.reserved);
            KeyWords.Add("RET", Symbol.reserved);
            KeyWords.Add("RETAIN", Symbol.reserved);
            KeyWords.Add("RETC", Symbol.reserved);
            KeyWords.Add("RETCN", Symbol.reserved);
            KeyWords.Add("S", Symbol.reserved);
            KeyWords.Add("SUPER", Symbol.reserved);
            KeyWords.Add("ST", Symbol.reserved);
            KeyWords.Add("STN", Symbol.reserved);
            KeyWords.Add("STRUCT", Symbol.reserved);
            KeyWords.Add("SUB", Symbol.reserved);
            KeyWords.Add("THIS", Symbol.reserved);
            KeyWords.Add("TOD", Symbol.reserved);
            KeyWords.Add("TRUNC", Symbol.reserved);
            KeyWords.Add("TYPE", Symbol.reserved);
            KeyWords.Add("VAR", Symbol.reserved);
            KeyWords.Add("VAR_CONFIG", Symbol.reserved);
            KeyWords.Add("VAR_EXTERNAL", Symbol.reserved);
            KeyWords.Add("VAR_GLOBAL", Symbol.reserved);
            KeyWords.Add("VAR_IN_OUT", Symbol.reserved);
            KeyWords.Add("VAR_INPUT", Symbol.reserved);
            KeyWords.Add("VAR_OUTPUT", Symbol.reserved);
            KeyWords.Add("VAR_STAT", Symbol.reserved);
            KeyWords.Add("VAR_TEMP", Symbol.reserved);
            KeyWords.Add("XORN", Symbol.reserved);
            KeyWords.Add("ACTION", Symbol.reserved);
            KeyWords.Add("END_ACTION", Symbol.reserved);
            KeyWords.Add("END_FUNCTION", Symbol.reserved);
            KeyWords.Add("END_FUNCTION_BLOCK", Symbol.reserved);
            KeyWords.Add("END_PROGRAM", Symbol.reserved);
        }
        /// <summary>
        /// Initialization of the dictionary ColorTable
        /// </summary>
        private void InitColorTable()
        {
            // Dictionary.Add throws on a repeat, so each symbol appears at most once. ident,
            // valueKey, customFun and eof are left out and fall back to Default.
            ColorTable.Add(Symbol.comment, SymbolType.Comment);
            ColorTable.Add(Symbol.invalid, SymbolType.Invalid);
            ColorTable.Add(Symbol.reserved, SymbolType.Reserved);

            ColorTable.Add(Symbol.boolVal, SymbolType.Constant);
            ColorTable.Add(Symbol.stringVal, SymbolType.Constant);
            ColorTable.Add(Symbol.numberVal, SymbolType.Constant);
            ColorTable.Add(Symbol.timeVal, SymbolType.Constant);

            ColorTable.Add(Symbol.LE, SymbolType.Operator);
            ColorTable.Add(Symbol.LT, SymbolType.Operator);
            ColorTable.Add(Symbol.GE, SymbolType.Operator);
            ColorTable.Add(Symbol.GT, SymbolType.Operator);
            ColorTable.Add(Symbol.NE, SymbolType.Operator);
            ColorTable.Add(Symbol.EQ, SymbolType.Operator);

            ColorTable.Add(Symbol.plus, SymbolType.Operator);
            ColorTable.Add(Symbol.minus, SymbolType.Operator);
            ColorTable.Add(Symbol.mult, SymbolType.Operator);
            ColorTable.Add(Symbol.div, SymbolType.Operator);

            ColorTable.Add(Symbol.leftPar, SymbolType.Operator);
            ColorTable.Add(Symbol.rightPar, SymbolType.Operator);
            ColorTable.Add(Symbol.leftBracket, SymbolType.Operator);
            ColorTable.Add(Symbol.rightBracket, SymbolType.Operator);

            ColorTable.Add(Symbol.point, SymbolType.Operator);
            ColorTable.Add(Symbol.comma, SymbolType.Operator);
            ColorTable.Add(Symbol.semiColon, SymbolType.Operator);

            // Assignment ':=' and a lone ':' share the Operator color with the punctuation above.
            ColorTable.Add(Symbol.setVal, SymbolType.Operator);

            ColorTable.Add(Symbol.colon, SymbolType.Operator);


            //fonctions prédéfinies
            ColorTable.Add(Symbol.intSizeOfFun, SymbolType.Method);
            ColorTable.Add(Symbol.intDoubleStringInFun, SymbolType.Method);
            ColorTable.Add(Symbol.intSingleStringInFun, SymbolType.Method);
            ColorTable.Add(Symbol.intDoubleParFun, SymbolType.Method);
            ColorTable.Add(Symbol.realSingleParFun, SymbolType.Method);
            ColorTable.Add(Symbol.realDoubleParFun, SymbolType.Method);
            ColorTable.Add(Symbol.anyValSingleParFun, SymbolType.Method);
            ColorTable.Add(Symbol.anyVal2ToInfiniteParFun, SymbolType.Method);
            ColorTable.Add(Symbol.anyVal3ParFun, SymbolType.Method);
            ColorTable.Add(Symbol.anyVal3ToInfiniteFirstIsIntFun, SymbolType.Method);
            ColorTable.Add(Symbol.anyVal3ParFirstIsBoolFun, SymbolType.Method);

            //fonctions de conversions
            ColorTable.Add(Symbol.toBool, SymbolType.Method);
            ColorTable.Add(Symbol.toInt, SymbolType.Method);
            ColorTable.Add(Symbol.toReal, SymbolType.Method);
            ColorTable.Add(Symbol.toString, SymbolType.Method);
            ColorTable.Add(Symbol.toTime, SymbolType.Method);

            ColorTable.Add(Symbol.string2StringInFun, SymbolType.Method);
            ColorTable.Add(Symbol.string1String2IntInFun, SymbolType.Method);
            ColorTable.Add(Symbol.string2String1IntInFun, SymbolType.Method);
            ColorTable.Add(Symbol.string1String1IntInFun, SymbolType.Method);
            ColorTable.Add(Symbol.string2String2IntInFun, SymbolType.Method);

            //keywords

            ColorTable.Add(Symbol.AND, SymbolType.Statement);
            ColorTable.Add(Symbol.OR, SymbolType.Statement);
            ColorTable.Add(Symbol.XOR, SymbolType.Statement);
            ColorTable.Add(Symbol.NOT, SymbolType.Statement);
            ColorTable.Add(Symbol.MOD, SymbolType.Statement);

            ColorTable.Add(Symbol.IF, SymbolType.Statement);
            ColorTable.Add(Symbol.THEN, SymbolType.Statement);
            ColorTable.Add(Symbol.ELSIF, SymbolType.Statement);
            ColorTable.Add(Symbol.ELSE, SymbolType.Statement);
            ColorTable.Add(Symbol.ENDIF, SymbolType.Statement);
            ColorTable.Add(Symbol.CASE, SymbolType.Statement);
            ColorTable.Add(Symbol.OF, SymbolType.Statement);
            ColorTable.Add(Symbol.ENDCASE, SymbolType.Statement);
            ColorTable.Add(Symbol.RETURN, SymbolType.Statement);
            ColorTable.Add(Symbol.EXIT, SymbolType.Statement);
            ColorTable.Add(Symbol.REPEAT, SymbolType.Statement);
            ColorTable.Add(Symbol.UNTIL, SymbolType.Statement);
            ColorTable.Add(Symbol.ENDREPEAT, SymbolType.Statement);
            ColorTable.Add(Symbol.FOR, SymbolType.Statement);
            ColorTable.Add(Symbol.BY, SymbolType.Statement);
            ColorTable.Add(Symbol.TO, SymbolType.Statement);
            ColorTable.Add(Symbol.ENDFOR, SymbolType.Statement);
            ColorTable.Add(Symbol.WHILE, SymbolType.Statement);
            ColorTable.Add(Symbol.DO, SymbolType.Statement);
            ColorTable.Add(Symbol.ENDWHILE, SymbolType.Statement);

            // Type names, whether built in or registered as complex types, share the Statement
            // color with the control keywords.
            ColorTable.Add(Symbol.primitiveType, SymbolType.Statement);
            ColorTable.Add(Symbol.complexType, SymbolType.Statement);

        }


        /// <summary>
        /// Current symbol
        /// </summary>
        internal Symbol Sy { get; private set; } = Symbol.eof;
        /// <summary>
        /// ST expression to parse
        /// </summary>
        private string S { get; set; } = string.Empty;
        /// <summary>
        /// Value of the symbol
        /// </summary>
        internal string Value { get; private set; } = string.Empty;
        /// <summary>
        /// Value of the ST expression corresponding to the symbol
        /// </summary>
        private string Word { get; set; } = string.Empty;
        /// <summary>
        /// Position in the expression
        /// </summary>
        public int Pos { get; private set; }

        /// <summary>
        /// Initialize the lexer with the ST Expression
        /// </summary>
        internal void Init(string inputString)
        {
            // Only the input and the position are reset. Sy, Value and Word keep their previous
            // values until the first NewSy call replaces them.
            S = inputString;
            Pos = 0;
        }

        /// <summary>
        /// Lexes the whole input with comments kept as tokens and returns each distinct word's
        /// display category. words receives every word in order. Each word starts right after the
        /// previous token, so it carries the blanks or line breaks before it. The list covers the
        /// input up to the end of the last token. Words other than identifiers and strings are
        /// upper case.
        /// </summary>
        public Dictionary<string, SymbolType> GetWordColorTable(string input, out List<string> words)
        {
            Dictionary<string, SymbolType> colorTable = new Dictionary<string, SymbolType>(1000);
            words = new List<string>(1000);
            // Init resets the input and the position, so any reading state this instance held from
            // an earlier ReadNext sequence is overwritten.
            Init(input);
            NewSy(false);
            while (Sy != Symbol.eof)
            {
                words.Add(Word);
                // Keys include leading blanks, so " x" and "x" are separate entries. A repeated
                // identical word keeps the category of its first occurrence.
                if (!colorTable.ContainsKey(Word))
                {
                    //we have to check if the word is easy to color
                    if (ColorTable.TryGetValue(Sy, out SymbolType valueType))
                    {
                        colorTable.Add(Word, valueType);
                    }
                    else
                    {
                        // Symbols with no ColorTable entry, such as ident, valueKey and customFun,
                        // land here.
                        colorTable.Add(Word, SymbolType.Default);
                    }
                }
                NewSy(false);
            }
            return colorTable;
        }

        /// <summary>
        /// passes to the next symbol
        /// </summary>
        public Symbol ReadNext()
        {
            // Blanks and comments are skipped before reading, so callers of this method never see
            // Symbol.comment.
            NewSy(true);
            return Sy;
        }

        /// <summary>
        /// Restores the four fields captured by SavePos. The input string is not part of a save
        /// point, so the lexer must still hold the same input that was passed to Init.
        /// </summary>
        internal void RollBack(SavePoint savePoint)
        {
            Sy = savePoint.symbol;
            Pos = savePoint.posAbsolute;
            Value = savePoint.value;
            Word = savePoint.word;
        }
        internal SavePoint SavePos()
        {
            // SavePoint is a struct holding an int, an enum and two immutable strings, so later
            // reads cannot alter the captured state.
            return new SavePoint { posAbsolute = Pos, symbol = Sy, value = Value, word = Word };
        }

        /// <summary>
        /// passes to the next blank character
        /// </summary>
        private void SpaceSkip()
        {
            // Only space, tab, CR and LF count as blanks. Any other whitespace character reaches
            // the fallback lookup in NewSy and becomes invalid.
            while (Pos < S.Length && (S[Pos] == ' ' || S[Pos] == '\t' || S[Pos] == '\r' || S[Pos] == '\n'))
            {
                Pos++;
            }
        }
        private  void CommentSkip()
        {
            // This loops so that several comments in a row, with blanks between them, are all
            // skipped before the next token. It acts only when Pos is on an opening pair, which is
            // why NewSy calls SpaceSkip first.
            while (Pos < S.Length - 1 && (S[Pos] == '/' && S[Pos + 1] == '/' || S[Pos] == '(' && S[Pos + 1] == '*'))
            {

                if (Pos < S.Length - 1 && S[Pos] == '/' && S[Pos + 1] == '/')
                {
                    Pos += 2;
                    // A line comment ends at a line feed, with or without a preceding CR. Pos++
                    // then steps past it.
                    while (Pos < S.Length && S[Pos] != '\n')
                    {
                        Pos++;
                    }
                    Pos++;
                    SpaceSkip();
                }
                // This is checked after the line-comment branch in the same pass. A block comment
                // directly after a line comment is therefore skipped without another loop test.
                if (Pos < S.Length - 1 && S[Pos] == '(' && S[Pos + 1] == '*')
                {
                    Pos += 2;
                    // The scan looks for the first "*)". An inner "(*" is not counted, so nesting
                    // is not supported.
                    while (Pos < S.Length - 1 && (S[Pos] != '*' || S[Pos + 1] != ')'))
                    {
                        Pos++;
                    }
                    Pos += 2;
                    SpaceSkip();
                }

            }
        }

        /// <summary>
        /// Returns the next symbol without moving the current position
        /// </summary>
        public Symbol Peek()
        {
            // Reads one symbol with comments skipped, then restores Sy, Value, Word and Pos. The
            // next ReadNext therefore returns the same symbol.
            SavePoint savePoint = SavePos();
            NewSy(true);
            Symbol s = Sy;
            RollBack(savePoint);
            return s;
        }

        /// <summary>
        /// Reads the next symbol
        /// </summary>
        private void NewSy(bool skipComments)
        {
            // Word begins here, before any skipping. It includes the leading blanks and, when
            // comments are skipped, those comments too.
            int startWord = Pos;
            SpaceSkip();
            if (skipComments)
            {
                CommentSkip();
            }
            // Value begins at the first character of the token itself.
            int startValue = Pos;

            //fin de la chaine de caractères
            if (Pos >= S.Length)
            {
                // At end of input Pos is not advanced and Value and Word become empty, so repeated
                // reads keep returning eof.
                Sy = Symbol.eof;
            }
            else
            {
                //détection entier
                if (char.IsDigit(S[Pos]))
                {
                    // Only decimal digits are read. "3.5" lexes as numberVal "3", point, numberVal
                    // "5", and "16#FF" as numberVal "16" followed by an invalid '#'.
                    string tmp1 = string.Empty;
                    do
                    {
                        tmp1 += S[Pos];
                        Pos++;
                    }
                    while (Pos < S.Length && char.IsDigit(S[Pos]));
                    // Each branch leaves Pos on the last character of its token, and the shared
                    // increment at the end moves past it. For "42+" the loop stops with Pos on
                    // '+', this step goes back to '2', and the final increment lands on '+' again.
                    Pos--;
                    //pas sûr que ce soit bien un entier, mais à priori à ce stade, le parser détectera l'erreur sémantique
                    Sy = Symbol.numberVal;
                }
                else
                {
                    //check t#5d3h3m2s while respecting order of apparition 1d4h18s is also a valid expression
                    if (Pos < S.Length - 3 && (S[Pos] == 't' || S[Pos] == 'T') && S[Pos + 1] == '#' && char.IsDigit(S[Pos + 2]))
                    {
                        // i scans ahead from the first digit while Pos stays on 't'. timeFormat
                        // holds the units still allowed, largest first. Each accepted unit removes
                        // itself and every larger unit, so units must appear in descending order
                        // and at most once. The guard requires at least four characters from 't',
                        // as in "t#5s".
                        int i = Pos + 2;
                        List<string> timeFormat = new List<string>() { "D", "H", "M", "S", "MS" };

                        Sy = Symbol.timeVal;
                        // The loop stops normally at the first non-digit after a unit, so "t#5s,"
                        // ends the literal before the comma.
                        while (i < S.Length && Sy == Symbol.timeVal && char.IsDigit(S[i]))
                        {

                            while (i < S.Length && char.IsDigit(S[i]))
                            {
                                i++;
                            }
                            if (i >= S.Length) //t#5s
                            {
                                Sy = Symbol.invalid;
                                break;
                            }

                            if (S[i] == 'd' || S[i] == 'D') //d
                            {
                                // When D is present it is always at index 0, so removing the first
                                // entry is enough.
                                if (timeFormat.Contains("D"))
                                {
                                    timeFormat.RemoveAt(0);
                                    i++;
                                }
                                else
                                {
                                    Sy = Symbol.invalid;
                                    break;
                                }
                            }
                            else if (S[i] == 'h' || S[i] == 'H') //h
                            {
                                // For "T#1h30m": after "1", H is found at index 1 of [D, H, M, S,
                                // MS], so two entries go, leaving [M, S, MS]. "30m" then removes
                                // M, leaving [S, MS].
                                if (timeFormat.Contains("H"))
                                {
                                    int nbMoins = 0;
                                    while (timeFormat[nbMoins] != "H")
                                    {
                                        nbMoins++;
                                    }
                                    timeFormat.RemoveRange(0, nbMoins + 1);
                                    i++;
                                }
                                else
                                {
                                    Sy = Symbol.invalid;
                                    break;
                                }
                            }
                            else if (S[i] == 'm' || S[i] == 'M') //m or ms ?
                            {
                                // An 'm' followed by 's' is read as milliseconds, so "5ms" is one
                                // unit rather than minutes then seconds. An 'm' at the very end is
                                // minutes.
                                if (i < S.Length - 1)
                                {
                                    if (S[i + 1] == 's' || S[i + 1] == 'S')
                                    {
                                        if (timeFormat.Contains("MS"))
                                        {
                                            // MS is the smallest unit, so nothing may follow it.
                                            timeFormat.Clear();
                                            i += 2;
                                            continue;
                                        }
                                        else
                                        {
                                            Sy = Symbol.invalid;
                                            // Setting invalid ends the outer loop through its Sy
                                            // check, so this continue leaves the loop with i still
                                            // on the 'm'.
                                            continue;
                                        }
                                    }
                                }
                                if (timeFormat.Contains("M"))
                                {
                                    int nbMoins = 0;
                                    while (timeFormat[nbMoins] != "M")
                                    {
                                        nbMoins++;
                                    }
                                    timeFormat.RemoveRange(0, nbMoins + 1);
                                    i++;
                                }
                                else
                                {
                                    Sy = Symbol.invalid;
                                    break;
                                }
                            }
                            else if (S[i] == 's' || S[i] == 'S') //s
                            {
                                if (timeFormat.Contains("S"))
                                {
                                    int nbMoins = 0;
                                    while (timeFormat[nbMoins] != "S")
                                    {
                                        nbMoins++;
                                    }
                                    timeFormat.RemoveRange(0, nbMoins + 1);
                                    i++;
                                }
                                else
                                {
                                    Sy = Symbol.invalid;
                                    break;
                                }
                            }
                            else
                            {
                                // Any other character after digits, such as the blank in "t#5 s",
                                // makes the whole literal invalid.
                                Sy = Symbol.invalid;
                                break;
                            }
                        }
                        // Pos is set one before i so that the shared increment leaves it at i.
                        // After a valid literal that is the first character following it. After an
                        // invalid one it is where scanning stopped, and the next read lexes from
                        // there.
                        Pos = i - 1;
                    }
                    //détection terme ou clé spéciale
                    else if (char.IsLetter(S[Pos]) && S[Pos] < 128)
                    {
                        // Only ASCII letters start a word, and only ASCII letters, digits and
                        // underscores continue it. Any other character ends the word and is lexed
                        // separately.
                        string tmp1 = string.Empty;
                        do
                        {
                            tmp1 += S[Pos];
                            Pos++;
                        }
                        while (Pos < S.Length && (S[Pos] < 128 && (char.IsLetterOrDigit(S[Pos]) || S[Pos] == '_')));
                        Pos--;

                        //detection clé spéciale
                        string tmp2 = tmp1.ToUpper();
                        // The lookup uses the upper-cased text, so keywords and registered names
                        // match in any case. An identifier's Value and Word keep their original
                        // case.
                        if (KeyWords.TryGetValue(tmp2, out Symbol sym))
                        {
                            Sy = sym;
                        }
                        else //détection ident
                        {
                            Sy = Symbol.ident;
                        }
                    }
                    //détection inférieur ou égal
                    else if (S[Pos] == '<')
                    {
                        // "<=" gives LE and "<>" gives NE, each leaving Pos on the second
                        // character. Otherwise Pos steps back so that only '<' is consumed.
                        Pos++;
                        if (Pos < S.Length && S[Pos] == '=')
                        {
                            Sy = Symbol.LE;
                        }
                        else if (Pos < S.Length && S[Pos] == '>')
                        {
                            Sy = Symbol.NE;
                        }
                        else
                        {
                            Pos--;
                            Sy = Symbol.LT;
                        }
                    }
                    //détection supérieir ou égal
                    else if (S[Pos] == '>')
                    {
                        Pos++;
                        if (Pos < S.Length && S[Pos] == '=')
                        {
                            Sy = Symbol.GE;
                        }
                        else
                        {
                            Pos--;
                            Sy = Symbol.GT;
                        }
                    }
                    //détection setVal :=
                    else if (S[Pos] == ':')
                    {
                        // ":=" becomes setVal, leaving Pos on the '='. A lone ':' becomes colon.
                        Pos++;
                        if (Pos < S.Length && S[Pos] == '=')
                        {
                            Sy = Symbol.setVal;
                        }
                        else
                        {
                            Pos--;
                            Sy = Symbol.colon;
                        }
                    }
                    //détection du mot clé value
                    else if (S[Pos] == '$')
                    {
                        // Only "$value", in any letter case, is accepted. The name after '$' must
                        // start with an ASCII letter.
                        if (Pos + 1 < S.Length && S[Pos + 1] < 128 && char.IsLetter(S[Pos + 1]))
                        {
                            Pos++;
                            string tmp1 = string.Empty;
                            while (Pos < S.Length && (S[Pos] < 128 && (char.IsLetterOrDigit(S[Pos]) || S[Pos] == '_')))
                            {
                                tmp1 += S[Pos];
                                Pos++;
                            }
                            Pos--;
                            if (tmp1.ToUpper() == "VALUE")
                            {
                                Sy = Symbol.valueKey;
                            }
                            else
                            {
                                Sy = Symbol.invalid;
                                // For a different name, Pos goes back to the '$', so only '$' is
                                // consumed as invalid and the name is read again as an ordinary
                                // word. For "$abc" at position 0 the loop ends with Pos 3, this
                                // step returns it to 0, and the final increment resumes at 'a'.
                                Pos -= tmp1.Length;
                            }
                        }
                        else
                        {
                            Sy = Symbol.invalid;
                        }
                        //detection caractères imprimables
                    }
                    else if (S[Pos] == '\'')
                    {
                        // The loop stops at the closing quote, at a non-ASCII character or at the
                        // end of input. A string needs at least one character between the quotes,
                        // so '' is invalid. For 'a' the count reaches 2 with Pos on the closing
                        // quote, and Value keeps both quotes.
                        int lenghtOfString = 0;
                        do
                        {
                            lenghtOfString++;
                            Pos++;
                        }
                        while (Pos < S.Length && S[Pos] < 128 && S[Pos] != '\'');
                        if (Pos < S.Length && S[Pos] == '\'' && lenghtOfString > 1)
                        {
                            Sy = Symbol.stringVal;
                        }
                        else
                        {
                            // An unterminated string, or one cut short by a non-ASCII character,
                            // becomes invalid with Pos where scanning stopped.
                            Sy = Symbol.invalid;
                        }
                    }
                    //ignore les commentaires return Next symbol
                    else if (Pos < S.Length - 1 && S[Pos] == '/' && S[Pos + 1] == '/')
                    {
                        while (Pos < S.Length - 1 && (S[Pos] != '\r' && S[Pos + 1] != '\n'))
                        {
                            Pos++;
                        }
                        Pos++;
                        // Comments reach these branches only when NewSy is called without
                        // skipping, so they become comment tokens for coloring.
                        Sy = Symbol.comment;
                    }
                    else if (Pos < S.Length - 1 && S[Pos] == '(' && S[Pos + 1] == '*')
                    {
                        // The scan stops on the '*' of the closing "*)". The step below and the
                        // shared increment then move past the ')'.
                        while (Pos < S.Length - 1 && (S[Pos] != '*' || S[Pos + 1] != ')'))
                        {
                            Pos++;
                        }
                        Pos++;
                        Sy = Symbol.comment;
                    }
                    //détection symbole
                    else
                    {
                        // Any other single character is looked up as a one-character key.
                        // Characters such as '#' or '@' have no entry and become invalid.
                        if (KeyWords.TryGetValue(S[Pos].ToString(), out Symbol sym))
                        {
                            Sy = sym;
                        }
                        else
                        {
                            Sy = Symbol.invalid;
                        }
                    }

                }

            }
            //end of the function -> sets position Pos to the next character to read
            if (Pos < S.Length)
            {
                // Moves past the token's last character. At end of input Pos is left unchanged.
                Pos++;
            }
            if (Sy != Symbol.eof)
            {
                // Identifiers and string literals keep their original case. Every other token's
                // Value and Word are upper-cased, so keywords, numbers and time literals come out
                // in upper case; for example, "t#5s" gives "T#5S".
                if (Sy == Symbol.ident || Sy == Symbol.stringVal)
                {
                    Value = S.Substring(startValue, Pos - startValue);
                    Word = S.Substring(startWord, Pos - startWord);
                }
                else
                {
                    Value = S.Substring(startValue, Pos - startValue).ToUpper();
                    Word = S.Substring(startWord, Pos - startWord).ToUpper();
                }
            }
            else
            {
                // The eof result carries no text, so GetWordColorTable never records the blanks
                // after the last token.
                Value = Word = string.Empty;
            }
        }


    }
}
