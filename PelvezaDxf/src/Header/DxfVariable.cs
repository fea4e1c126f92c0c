/*
 * Represents one DXF header variable as an immutable pair of a name and an untyped value, and
 * keeps a static table of the header variables the library knows. For each variable name, the
 * table gives the CLR type its value is expected to have and the group codes under which that
 * value's parts are written. Scalars use one code, and points or vectors use one code per
 * coordinate. The constructor only stores its arguments. It never consults the table, so keeping
 * name and value consistent with the table is up to the caller. The HANDSEED constant is also used
 * as one of the table keys, so code elsewhere can refer to that entry without repeating the
 * string.
 */
using System;
using System.Collections.Generic;

namespace Vrf.Dxf.Header;

/// <summary>
/// Dxf-переменная. Содержит название переменной и собственно её значение.
/// </summary>
/// <example>Имя $DIMSCALE, число 0.34 в базе double (но записано только одно число 0.34)</example>
/// <example>Имя $DIMADEC, число 4 (но записано только одно 4)</example>
/// <example>Имя $UCSORG, X=100 Y=4 Z=-1 (в базе записано как 100, 4, -1 - три числа)</example>
public sealed class DxfVariable : IDxfNamedItem
{
    // ReSharper disable InconsistentNaming
    public const string HandSeedVariable = "$HANDSEED";
    // ReSharper restore InconsistentNaming

    /// <summary>
    /// Словарь всех возможных полей (переменных). В качестве ключей - имена полей. В качестве значений - пара
    /// [тип, коды]. Т.е., чтобы задать поле нужно указать его тип и коды (точнее, все коды, ассоциированные с этим
    /// типом). Например, 7 это код задания стиля текста ($TEXTSTYLE), а 1 это код
    /// описания текста.
    /// </summary>
    internal static readonly Dictionary<string, KeyValuePair<Type, short[]>> VariableTypes = new()
	{
		{"$ACADMAINTVER",         new (typeof (short),      new short[] {70})   },
		{"$ACADVER",              new (typeof (string),     new short[] {1})    },
		{"$ANGBASE",              new (typeof (double),     new short[] {50})   },
		{"$ANGDIR",               new (typeof (short),      new short[] {70})   },
		{"$ATTMODE",              new (typeof (short),      new short[] {70})   },
		{"$AUNITS",               new (typeof (short),      new short[] {70})   },
		{"$AUPREC",               new (typeof (short),      new short[] {70})   },
		{"$CECOLOR",              new (typeof (short),      new short[] {62})   },
		{"$CELTSCALE",            new (typeof (double),     new short[] {40})   },
		{"$CELTYPE",              new (typeof (string),     new short[] {6})    },
		{"$CELWEIGHT",            new (typeof (short),      new short[] {370})  },
		{"$CEPSNID",              new (typeof (string),     new short[] {390})  },
		{"$CEPSNTYPE",            new (typeof (short),      new short[] {380})  },
		{"$CHAMFERA",             new (typeof (double),     new short[] {40})   },
		{"$CHAMFERB",             new (typeof (double),     new short[] {40})   },
		{"$CHAMFERC",             new (typeof (double),     new short[] {40})   },
		{"$CHAMFERD",             new (typeof (double),     new short[] {40})   },
		{"$CLAYER",               new (typeof (string),     new short[] {8})    },
		{"$CMLJUST",              new (typeof (short),      new short[] {70})   },
		{"$CMLSCALE",             new (typeof (double),     new short[] {40})   },
		{"$CMLSTYLE",             new (typeof (string),     new short[] {2})    },
		{"$CSHADOW",              new (typeof (short),      new short[] {280})  },
		{"$DIMADEC",              new (typeof (short),      new short[] {70})   },
		{"$DIMALT",               new (typeof (short),      new short[] {70})   },
		{"$DIMALTD",              new (typeof (short),      new short[] {70})   },
		{"$DIMALTF",              new (typeof (double),     new short[] {40})   },
		{"$DIMALTRND",            new (typeof (double),     new short[] {40})   },
		{"$DIMALTTD",             new (typeof (short),      new short[] {70})   },
		{"$DIMALTTZ",             new (typeof (short),      new short[] {70})   },
		{"$DIMALTU",              new (typeof (short),      new short[] {70})   },
		{"$DIMALTZ",              new (typeof (short),      new short[] {70})   },
		{"$DIMAPOST",             new (typeof (string),     new short[] {1})    },
		{"$DIMASO",               new (typeof (short),      new short[] {70})   },
		{"$DIMASSOC",             new (typeof (short),      new short[] {280})  },
		{"$DIMASZ",               new (typeof (double),     new short[] {40})   },
		{"$DIMATFIT",             new (typeof (short),      new short[] {70})   },
		{"$DIMAUNIT",             new (typeof (short),      new short[] {70})   },
		{"$DIMAZIN",              new (typeof (short),      new short[] {70})   },
		{"$DIMBLK",               new (typeof (string),     new short[] {1})    },
		{"$DIMBLK1",              new (typeof (string),     new short[] {1})    },
		{"$DIMBLK2",              new (typeof (string),     new short[] {1})    },
		{"$DIMCEN",               new (typeof (double),     new short[] {40})   },
		{"$DIMCLRD",              new (typeof (short),      new short[] {70})   },
		{"$DIMCLRE",              new (typeof (short),      new short[] {70})   },
		{"$DIMCLRT",              new (typeof (short),      new short[] {70})   },
		{"$DIMDEC",               new (typeof (short),      new short[] {70})   },
		{"$DIMDLE",               new (typeof (double),     new short[] {40})   },
		{"$DIMDLI",               new (typeof (double),     new short[] {40})   },
		{"$DIMDSEP",              new (typeof (short),      new short[] {70})   },
		{"$DIMEXE",               new (typeof (double),     new short[] {40})   },
		{"$DIMEXO",               new (typeof (double),     new short[] {40})   },
		{"$DIMFAC",               new (typeof (double),     new short[] {40})   },
		{"$DIMGAP",               new (typeof (double),     new short[] {40})   },
		{"$DIMJUST",              new (typeof (short),      new short[] {70})   },
		{"$DIMLDRBLK",            new (typeof (string),     new short[] {1})    },
		{"$DIMLFAC",              new (typeof (double),     new short[] {40})   },
		{"$DIMLIM",               new (typeof (short),      new short[] {70})   },
		{"$DIMLUNIT",             new (typeof (short),      new short[] {70})   },
		{"$DIMLWD",               new (typeof (short),      new short[] {70})   },
		{"$DIMLWE",               new (typeof (short),      new short[] {70})   },
		{"$DIMPOST",              new (typeof (string),     new short[] {1})    },
		{"$DIMRND",               new (typeof (double),     new short[] {40})   },
		{"$DIMSAH",               new (typeof (short),      new short[] {70})   },
		{"$DIMSCALE",             new (typeof (double),     new short[] {40})   },
		{"$DIMSD1",               new (typeof (short),      new short[] {70})   },
		{"$DIMSD2",               new (typeof (short),      new short[] {70})   },
		{"$DIMSE1",               new (typeof (short),      new short[] {70})   },
		{"$DIMSE2",               new (typeof (short),      new short[] {70})   },
		{"$DIMSHO",               new (typeof (short),      new short[] {70})   },
		{"$DIMSOXD",              new (typeof (short),      new short[] {70})   },
		{"$DIMSTYLE",             new (typeof (string),     new short[] {2})    },
		{"$DIMTAD",               new (typeof (short),      new short[] {70})   },
		{"$DIMTDEC",              new (typeof (short),      new short[] {70})   },
		{"$DIMTFAC",              new (typeof (double),     new short[] {40})   },
		{"$DIMTIH",               new (typeof (short),      new short[] {70})   },
		{"$DIMTIX",               new (typeof (short),      new short[] {70})   },
		{"$DIMTM",                new (typeof (double),     new short[] {40})   },
		{"$DIMTMOVE",             new (typeof (short),      new short[] {70})   },
		{"$DIMTOFL",              new (typeof (short),      new short[] {70})   },
		{"$DIMTOH",               new (typeof (short),      new short[] {70})   },
		{"$DIMTOL",               new (typeof (short),      new short[] {70})   },
		{"$DIMTOLJ",              new (typeof (short),      new short[] {70})   },
		{"$DIMTP",                new (typeof (double),     new short[] {40})   },
		{"$DIMTSZ",               new (typeof (double),     new short[] {40})   },
		{"$DIMTVP",               new (typeof (double),     new short[] {40})   },
		{"$DIMTXSTY",             new (typeof (string),     new short[] {7})    },
		{"$DIMTXT",               new (typeof (double),     new short[] {40})   },
		{"$DIMTZIN",              new (typeof (short),      new short[] {70})   },
		{"$DIMUPT",               new (typeof (short),      new short[] {70})   },
		{"$DIMZIN",               new (typeof (short),      new short[] {70})   },
		{"$DISPSILH",             new (typeof (short),      new short[] {70})   },
		{"$DRAGVS",               new (typeof (string),     new short[] {349})    },
		{"$DWGCODEPAGE",          new (typeof (string),     new short[] {3})    },
		{"$ELEVATION",            new (typeof (double),     new short[] {40})   },
		{"$ENDCAPS",              new (typeof (short),      new short[] {280})  },
		{"$EXTMAX",               new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$EXTMIN",               new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$EXTNAMES",             new (typeof (bool),       new short[] {290})  },
		{"$FILLETRAD",            new (typeof (double),     new short[] {40})   },
		{"$FILLMODE",             new (typeof (short),      new short[] {70})   },
		{"$FINGERPRINTGUID",      new (typeof (string),     new short[] {2})    },
		{"$HALOGAP",              new (typeof (short),      new short[] {280})  },
		{HandSeedVariable,        new (typeof (string),     new short[] {5})    },
		{"$HYPERLINKBASE",        new (typeof (string),     new short[] {1})    },
		{"$INDEXCTL",             new (typeof (short),      new short[] {280})  },
		{"$INSBASE",              new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$INSUNITS",             new (typeof (short),      new short[] {70})   },
		{"$INTERFERECOLOR",       new (typeof (short),      new short[] {62})   },
		{"$INTERFEREOBJVS",       new (typeof (string),     new short[] {345})    },
		{"$INTERFEREVPVS",        new (typeof (string),     new short[] {346})    },
		{"$INTERSECTIONCOLOR",    new (typeof (short),      new short[] {70})   },
		{"$JOINSTYLE",            new (typeof (short),      new short[] {280})  },
		{"$LIMCHECK",             new (typeof (short),      new short[] {70})   },
		{"$LIMMAX",               new (typeof (Point2D),  new short[] {10, 20})   },
		{"$LIMMIN",               new (typeof (Point2D),  new short[] {10, 20})   },
		{"$LTSCALE",              new (typeof (double),     new short[] {40})   },
		{"$LUNITS",               new (typeof (short),      new short[] {70})   },
		{"$LUPREC",               new (typeof (short),      new short[] {70})   },
		{"$LWDISPLAY",            new (typeof (bool),       new short[] {290})  },
		{"$MAXACTVP",             new (typeof (short),      new short[] {70})   },
		{"$MEASUREMENT",          new (typeof (short),      new short[] {70})   },
		{"$MENU",                 new (typeof (string),     new short[] {1})    },
		{"$MIRRTEXT",             new (typeof (short),      new short[] {70})   },
		{"$OBSCOLOR",             new (typeof (short),      new short[] {70})   },
		{"$OBSLTYPE",             new (typeof (short),      new short[] {280})  },
		{"$ORTHOMODE",            new (typeof (short),      new short[] {70})   },
		{"$PDMODE",               new (typeof (PointDrawMode), new short[] {70})},
		{"$PDSIZE",               new (typeof (double),     new short[] {40})   },
		{"$PELEVATION",           new (typeof (double),     new short[] {40})   },
		{"$PEXTMAX",              new (typeof (Size3D),   new short[] {10, 20, 30})   },
		{"$PEXTMIN",              new (typeof (Size3D),   new short[] {10, 20, 30})   },
		{"$PINSBASE",             new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PLIMCHECK",            new (typeof (short),      new short[] {70})   },
		{"$PLIMMAX",              new (typeof (Size2D),   new short[] {10, 20})   },
		{"$PLIMMIN",              new (typeof (Size2D),   new short[] {10, 20})   },
		{"$PLINEGEN",             new (typeof (short),      new short[] {70})   },
		{"$PLINEWID",             new (typeof (double),     new short[] {40})   },
		{"$PROJECTNAME",          new (typeof (string),     new short[] {1})    },
		{"$PROXYGRAPHICS",        new (typeof (short),      new short[] {70})   },
		{"$PSLTSCALE",            new (typeof (short),      new short[] {70})   },
		{"$PSTYLEMODE",           new (typeof (bool),       new short[] {290})  },
		{"$PSVPSCALE",            new (typeof (double),     new short[] {40})   },
		{"$PUCSBASE",             new (typeof (string),     new short[] {2})    },
		{"$PUCSNAME",             new (typeof (string),     new short[] {2})    },
		{"$PUCSORG",              new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORGBACK",          new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORGBOTTOM",        new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORGFRONT",         new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORGLEFT",          new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORGRIGHT",         new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORGTOP",           new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$PUCSORTHOREF",         new (typeof (string),     new short[] {2})    },
		{"$PUCSORTHOVIEW",        new (typeof (short),      new short[] {70})   },
		{"$PUCSXDIR",             new (typeof (Vector3D), new short[] {10, 20, 30})   },
		{"$PUCSYDIR",             new (typeof (Vector3D), new short[] {10, 20, 30})   },
		{"$QTEXTMODE",            new (typeof (short),      new short[] {70})   },
		{"$REGENMODE",            new (typeof (short),      new short[] {70})   },
		{"$SHADEDGE",             new (typeof (short),      new short[] {70})   },
		{"$SHADEDIF",             new (typeof (short),      new short[] {70})   },
		{"$SHADOWPLANELOCATION",  new (typeof (double),     new short[] {40})   },
		{"$SKETCHINC",            new (typeof (double),     new short[] {40})   },
		{"$SKPOLY",               new (typeof (short),      new short[] {70})   },
		{"$SORTENTS",             new (typeof (short),      new short[] {280})  },
		{"$SPLINESEGS",           new (typeof (short),      new short[] {70})   },
		{"$SPLINETYPE",           new (typeof (short),      new short[] {70})   },
		{"$SURFTAB1",             new (typeof (short),      new short[] {70})   },
		{"$SURFTAB2",             new (typeof (short),      new short[] {70})   },
		{"$SURFTYPE",             new (typeof (short),      new short[] {70})   },
		{"$SURFU",                new (typeof (short),      new short[] {70})   },
		{"$SURFV",                new (typeof (short),      new short[] {70})   },
		{"$TDCREATE",             new (typeof (DateTime), new short[] {40})   },
		{"$TDINDWG",              new (typeof (TimeSpan), new short[] {40})   },
		{"$TDUCREATE",            new (typeof (DateTime), new short[] {40})   },
		{"$TDUPDATE",             new (typeof (DateTime), new short[] {40})   },
		{"$TDUSRTIMER",           new (typeof (TimeSpan), new short[] {40})   },
		{"$TDUUPDATE",            new (typeof (DateTime), new short[] {40})   },
		{"$TEXTSIZE",             new (typeof (double),     new short[] {40})   },
		{"$TEXTSTYLE",            new (typeof (string),     new short[] {7})    },
		{"$THICKNESS",            new (typeof (double),     new short[] {40})   },
		{"$TILEMODE",             new (typeof (short),      new short[] {70})   },
		{"$TRACEWID",             new (typeof (double),     new short[] {40})   },
		{"$TREEDEPTH",            new (typeof (short),      new short[] {70})   },
		{"$UCSBASE",              new (typeof (string),     new short[] {2})    },
		{"$UCSNAME",              new (typeof (string),     new short[] {2})    },
		{"$UCSORG",               new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORGBACK",           new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORGBOTTOM",         new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORGFRONT",          new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORGLEFT",           new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORGRIGHT",          new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORGTOP",            new (typeof (Point3D),  new short[] {10, 20, 30})   },
		{"$UCSORTHOREF",          new (typeof (string),     new short[] {2})    },
		{"$UCSORTHOVIEW",         new (typeof (short),      new short[] {70})   },
		{"$UCSXDIR",              new (typeof (Vector3D), new short[] {10, 20, 30})   },
		{"$UCSYDIR",              new (typeof (Vector3D), new short[] {10, 20, 30})   },
		{"$UNITMODE",             new (typeof (short),      new short[] {70})   },
		{"$USERI1",               new (typeof (short),      new short[] {70})   },
		{"$USERI2",               new (typeof (short),      new short[] {70})   },
		{"$USERI3",               new (typeof (short),      new short[] {70})   },
		{"$USERI4",               new (typeof (short),      new short[] {70})   },
		{"$USERI5",               new (typeof (short),      new short[] {70})   },
		{"$USERR1",               new (typeof (double),     new short[] {40})   },
		{"$USERR2",               new (typeof (double),     new short[] {40})   },
		{"$USERR3",               new (typeof (double),     new short[] {40})   },
		{"$USERR4",               new (typeof (double),     new short[] {40})   },
		{"$USERR5",               new (typeof (double),     new short[] {40})   },
		{"$USRTIMER",             new (typeof (short),      new short[] {70})   },
		{"$VERSIONGUID",          new (typeof (string),     new short[] {2})    },
		{"$VISRETAIN",            new (typeof (short),      new short[] {70})   },
		{"$WORLDVIEW",            new (typeof (short),      new short[] {70})   },
		{"$XEDIT",                new (typeof (bool),       new short[] {290})  },
		{"$FASTZOOM",             new (typeof (short),      new short[] {70})   },
		{"$GRIDMODE",             new (typeof (short),      new short[] {70})   },
		{"$GRIDUNIT",             new (typeof (Size2D),   new short[] {10, 20})   },
		{"$SNAPANG",              new (typeof (double),     new short[] {50})   },
		{"$SNAPBASE",             new (typeof (Point2D),  new short[] {10, 20})   },
		{"$SNAPISOPAIR",          new (typeof (short),      new short[] {70})   },
		{"$SNAPMODE",             new (typeof (short),      new short[] {70})   },
		{"$SNAPSTYLE",            new (typeof (short),      new short[] {70})   },
		{"$SNAPUNIT",             new (typeof (Size2D),   new short[] {10, 20})   },
		{"$VIEWCTR",              new (typeof (Point2D),  new short[] {10, 20})   },
		{"$VIEWDIR",              new (typeof (Vector3D), new short[] {10, 20, 30})   },
		{"$VIEWSIZE",             new (typeof (double),     new short[] {40})   }
	};

    /// <summary>
    /// Name as given to the constructor, readonly after construction and exposed through Name. No
    /// length or `$`-prefix check is made here, so whatever string the caller passes, including
    /// null, is what Name returns.
    /// </summary>
    private readonly string _name;
    /// <summary>
    /// Held as object so that one class can carry every kind of value the table lists. Value types
    /// such as double, short, bool, DateTime, TimeSpan or the PointDrawMode enum end up boxed. For
    /// a value to match its table entry, it should be of the listed type. For example, $DIMSCALE
    /// expects a double written under the single code 40. $UCSORG expects a Point3D whose X, Y and
    /// Z go under codes 10, 20 and 30 respectively. $TDCREATE expects a DateTime that still uses
    /// only the one code 40.
    /// </summary>
    private readonly object _value;

    /// <summary>
    /// Создание новой переменной
    /// </summary>
    /// 
    /// <param name="name">Имя переменной (обязательно, не более 31 символа, начинается с $-символа). Если имя
    /// переменной не равно нужным значениями, могут возникнуть проблемы с последующими действиями над ней</param>
    /// 
    /// <param name="value">Значение переменной. Если значение переменной не равно нужным типам, могут возникнуть
    /// проблемы с последующими действиями над ней</param>
    public DxfVariable(string name, object value)
    {
        // The name is stored without being looked up in VariableTypes. Because that dictionary is
        // built with the default string comparer, a later lookup by this name is case-sensitive:
        // "$dimscale" would not find the "$DIMSCALE" entry, even though the constructor accepts
        // either spelling.
        _name = name;
        // The value is stored exactly as passed, with no conversion to the table's type. A short
        // passed for a double entry stays a boxed short, and unboxing it as double later throws.
        // If the argument is a struct, boxing copies it here, so later changes to the caller's own
        // variable do not reach this instance. Value returns the same boxed object on every call.
        _value = value;
    }

    /// <summary>
    /// Имя переменной (обязательно, не более 31 символа, начинается с $-символа)
    /// </summary>
    public string Name => _name;

    /// <summary>
    /// Значение переменной
    /// </summary>
    public object Value => _value;
}
