/*
 * Flags for C# member modifiers: four access bits from Public (1) to Protected (8), then one bit
 * per keyword from Static (16) to Partial (65536), plus named members that OR an access bit or
 * pair with one keyword. Because every member is a union of those bits, a value is tested by
 * masking or HasFlag; for example PublicStatic is 1 | 16 = 17, and no combination sets a bit
 * outside its named parts.
 */
using System;

namespace SqlAutoGen.Data.Enums.Builder;

[Flags]
public enum ModifierCombo
{
    None = 0,
    Public = 1 << 0,      // 1
    Private = 1 << 1,     // 2
    Internal = 1 << 2,    // 4
    Protected = 1 << 3,   // 8

    /// <summary>
    /// Compound access levels set two bits at once, so PrivateProtected (2 | 8 = 10) also tests
    /// true for HasFlag(Private) and HasFlag(Protected).
    /// </summary>
    PrivateProtected = Private | Protected,         // 10
    ProtectedInternal = Protected | Internal,       // 12

    /// <summary>
    /// Keyword bits start at 16, above the four access bits, so masking with 15 isolates the access
    /// part; ProtectedInternalStatic is 8 | 4 | 16 = 28, and 28 &amp; 15 = 12, the
    /// ProtectedInternal value.
    /// </summary>
    Static = 16,
    PublicStatic = Public | Static,
    InternalStatic = Internal | Static,
    ProtectedStatic = Protected | Static,
    PrivateProtectedStatic = Private | Protected | Static,
    ProtectedInternalStatic = Protected | Internal | Static,

    /// <summary>
    /// No Private combination is named for Virtual, Abstract, Override or Sealed; such a value can
    /// still be built with | and ToString then lists the separate flag names, such as "Private,
    /// Virtual".
    /// </summary>
    Virtual = 32,
    PublicVirtual = Public | Virtual,
    InternalVirtual = Internal | Virtual,
    ProtectedVirtual = Protected | Virtual,
    ProtectedInternalVirtual = Protected | Internal | Virtual,

    Abstract = 64,
    PublicAbstract = Public | Abstract,
    InternalAbstract = Internal | Abstract,
    ProtectedAbstract = Protected | Abstract,
    ProtectedInternalAbstract = Protected | Internal | Abstract,

    Override = 128,
    PublicOverride = Public | Override,
    InternalOverride = Internal | Override,
    ProtectedOverride = Protected | Override,
    ProtectedInternalOverride = Protected | Internal | Override,

    Sealed = 256,
    PublicSealed = Public | Sealed,
    InternalSealed = Internal | Sealed,
    ProtectedSealed = Protected | Sealed,
    ProtectedInternalSealed = Protected | Internal | Sealed,

    Readonly = 512,
    PublicReadonly = Public | Readonly,
    PrivateReadonly = Private | Readonly,
    InternalReadonly = Internal | Readonly,
    ProtectedReadonly = Protected | Readonly,
    PrivateProtectedReadonly = Private | Protected | Readonly,
    ProtectedInternalReadonly = Protected | Internal | Readonly,

    Const = 1024,
    PublicConst = Public | Const,
    PrivateConst = Private | Const,
    InternalConst = Internal | Const,
    ProtectedConst = Protected | Const,
    PrivateProtectedConst = Private | Protected | Const,
    ProtectedInternalConst = Protected | Internal | Const,

    New = 2048,
    PublicNew = Public | New,
    PrivateNew = Private | New,
    InternalNew = Internal | New,
    ProtectedNew = Protected | New,
    PrivateProtectedNew = Private | Protected | New,
    ProtectedInternalNew = Protected | Internal | New,

    Extern = 4096,
    PublicExtern = Public | Extern,
    PrivateExtern = Private | Extern,
    InternalExtern = Internal | Extern,
    ProtectedExtern = Protected | Extern,

    Unsafe = 8192,
    PublicUnsafe = Public | Unsafe,
    PrivateUnsafe = Private | Unsafe,
    InternalUnsafe = Internal | Unsafe,
    ProtectedUnsafe = Protected | Unsafe,

    Volatile = 16384,
    PublicVolatile = Public | Volatile,
    PrivateVolatile = Private | Volatile,
    InternalVolatile = Internal | Volatile,
    ProtectedVolatile = Protected | Volatile,

    Async = 32768,
    PublicAsync = Public | Async,
    PrivateAsync = Private | Async,
    InternalAsync = Internal | Async,
    ProtectedAsync = Protected | Async,

    /// <summary>
    /// Partial is 1 &lt;&lt; 16, the highest bit used here, so every member fits easily in the
    /// default int underlying type.
    /// </summary>
    Partial = 65536,
    PublicPartial = Public | Partial,
    PrivatePartial = Private | Partial,
    InternalPartial = Internal | Partial,
    ProtectedPartial = Protected | Partial,
}
