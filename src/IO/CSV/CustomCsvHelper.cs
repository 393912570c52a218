/*
 * Turns rows of a Sylvan CsvDataReader into entity objects through a parser compiled once per
 * entity type and header. GetOrCreateParser looks in a shared cache keyed by type and header
 * names. On a miss, BuildBindings matches each FieldNameAttribute property to a column index, and
 * CompileParser turns those bindings into an expression tree that creates the entity and assigns
 * each bound property. Each assignment reads the cell text with GetString, then either passes it
 * to the property's converter or parses it by type through the Build helpers. Unsupported types
 * and missing required columns throw while a parser is being built, not while rows are read.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Prireto.Integration.GTFS.Attributes;
using Prireto.Integration.GTFS.Interfaces;
using Sylvan.Data.Csv;

namespace Prireto.Integration.GTFS.IO.CSV;

/// <summary>
/// Builds and caches one compiled delegate per entity type and header that turns the current CSV
/// row into a new entity, filling each property that carries FieldNameAttribute from its column.
/// </summary>
public static class CustomCsvHelper
{
    /// <summary>
    /// Holds one Func&lt;CsvDataReader, TEntity&gt; per entity type and header, stored as object
    /// because the delegate type differs for each entity.
    /// </summary>
    private static readonly ConcurrentDictionary<(Type, string), object> Cache = new();
    /// <summary>
    /// Finds Enum.TryParse&lt;TEnum&gt;(string, bool ignoreCase, out TEnum) once, so
    /// BuildEnumParseExpression only has to close it over each enum type. Single throws during type
    /// initialization if reflection finds none, or more than one, such overload.
    /// </summary>
    private static readonly MethodInfo EnumTryParseGeneric = typeof(Enum)
        .GetMethods(BindingFlags.Public | BindingFlags.Static)
        .Where(m => m.Name == "TryParse")
        .Where(m => m.IsGenericMethodDefinition)
        .Select(m => new { Method = m, Params = m.GetParameters() })
        .Where(x => x.Params.Length == 3 &&
                    x.Params[0].ParameterType == typeof(string) &&
                    x.Params[1].ParameterType == typeof(bool) &&
                    x.Params[2].IsOut)
        .Select(x => x.Method)
        .Single();

    /// <summary>
    /// Building the key joins all header names on every call; the returned delegate itself only
    /// reads the current row. The lookup and the store are separate steps, so two threads can both
    /// compile a parser for one key; the indexer keeps whichever is stored last.
    /// </summary>
    public static Func<CsvDataReader, TEntity> GetOrCreateParser<TEntity>(CsvDataReader csv) where TEntity : new()
    {
        // Column indexes depend on the header, so a file with another column order gets its own
        // parser.
        var key = (typeof(TEntity), string.Join("\n", Enumerable.Range(0, csv.FieldCount).Select(csv.GetName)));
        if (Cache.TryGetValue(key, out var cached))
        {
            return (Func<CsvDataReader, TEntity>)cached;
        }

        var bindings = BuildBindings<TEntity>(csv);
        var parser = CompileParser<TEntity>(bindings);

        Cache[key] = parser;

        return parser;
    }

    public static List<ColumnBinding> BuildBindings<TEntity>(CsvDataReader csv)
    {
        // Header lookup ignores case, so a column "Stop_Name" matches FieldName "stop_name". When
        // two columns share a name the later index wins, and columns with empty names are never
        // bound.
        Dictionary<string, int> lookup = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        for (int i = 0; i < csv.FieldCount; i++)
        {
            string name = csv.GetName(i);

            if (!string.IsNullOrEmpty(name))
            {
                lookup[name] = i;
            }
        }

        List<ColumnBinding> bindings = new List<ColumnBinding>();

        foreach (PropertyInfo prop in typeof(TEntity).GetProperties())
        {
            // Only public properties with FieldNameAttribute are bound; others keep whatever new
            // TEntity() gives them.
            FieldNameAttribute? attr = prop.GetCustomAttribute<FieldNameAttribute>();

            if (attr == null)
            {
                continue;
            }

            bool required = prop.GetCustomAttribute<RequiredAttribute>() != null;

            IGtfsValueConverter? converter = null;

            if (attr.ConverterType != null)
            {
                // One converter is created per binding and later embedded in the compiled parser,
                // so the same instance serves every row that parser reads.
                converter = (IGtfsValueConverter?)Activator.CreateInstance(attr.ConverterType);
            }

            // A missing optional column gets Index -1, which CompileParser skips, leaving the
            // property at its constructed value. A missing required column stops the build with
            // InvalidDataException naming the column and the entity.
            if (!lookup.TryGetValue(attr.FieldName, out int index))
            {
                if (required)
                {
                    throw new InvalidDataException(
                        $"Missing required column '{attr.FieldName}' for {typeof(TEntity).Name}");
                }

                index = -1;
            }

            bindings.Add(new ColumnBinding
            {
                Index = index,
                Property = prop,
                Required = required,
                TargetType = prop.PropertyType,
                Converter = converter
            });
        }

        return bindings;
    }


    public static Func<CsvDataReader, TEntity> CompileParser<TEntity>(List<ColumnBinding> bindings)
        where TEntity : new()
    {
        // The compiled delegate never calls Read, so it converts whichever row the reader is
        // positioned on.
        ParameterExpression readerParam = Expression.Parameter(typeof(CsvDataReader), "csv");

        ParameterExpression entity = Expression.Variable(typeof(TEntity), "entity");

        BinaryExpression assignEntity = Expression.Assign(
            entity,
            Expression.New(typeof(TEntity)));

        List<Expression> expressions = new List<Expression> { assignEntity };

        foreach (ColumnBinding b in bindings)
        {
            if (b.Index < 0)
            {
                continue;
            }

            MemberExpression propertyExp = Expression.Property(entity, b.Property);

            Expression valueExp;

            // A converter, when set, takes precedence over type-based parsing, so it can also
            // serve types that BuildDefaultValueExpression rejects.
            if (b.Converter != null)
            {
                valueExp = BuildCustomConverterExpression(readerParam, b);
            }
            else
            {
                valueExp = BuildDefaultValueExpression(readerParam, b);
            }

            BinaryExpression assignment =
                Expression.Assign(propertyExp, valueExp);

            expressions.Add(assignment);
        }

        // A block's value is its last expression, so adding entity last makes the lambda return
        // the filled object.
        expressions.Add(entity);

        BlockExpression body = Expression.Block(
            new[] { entity },
            expressions);

        return Expression.Lambda<Func<CsvDataReader, TEntity>>(body, readerParam).Compile();
    }

    /// <summary>
    /// Picks a parse expression by property type after looking through Nullable&lt;T&gt;. Any other
    /// type throws NotSupportedException while the parser is compiled, on the first
    /// GetOrCreateParser call for that header.
    /// </summary>
    private static Expression BuildDefaultValueExpression(
        Expression readerParam,
        ColumnBinding binding)
    {
        ConstantExpression index =
            Expression.Constant(binding.Index);

        MethodCallExpression stringValue = Expression.Call(
            readerParam,
            "GetString",
            null,
            index);

        Type targetType = binding.TargetType;

        Type underlying =
            Nullable.GetUnderlyingType(targetType) ??
            targetType;

        if (underlying.IsEnum)
        {
            return BuildEnumParseExpression(
                stringValue,
                targetType,
                underlying);
        }

        if (underlying == typeof(string))
        {
            // A null from GetString becomes the empty string, so this path never sets a string
            // property to null.
            return Expression.Coalesce(
                stringValue,
                Expression.Constant(string.Empty));
        }

        // int and double use TryParse(string, NumberStyles, IFormatProvider, out) with the invariant
        // culture, as GTFS numbers use a dot for decimals. An empty or unparseable cell yields 0, and
        // a nullable target also gets 0 rather than null.
        if (underlying == typeof(int))
        {
            return BuildTryParse<int>(
                stringValue,
                targetType,
                typeof(int).GetMethod(
                    "TryParse",
                    new[]
                    {
                        typeof(string),
                        typeof(NumberStyles),
                        typeof(IFormatProvider),
                        typeof(int).MakeByRefType()
                    })!,
                NumberStyles.Integer);
        }

        if (underlying == typeof(double))
        {
            // AllowThousands lets "1,234.5" parse as 1234.5. For int, NumberStyles.Integer makes a
            // cell such as "12.0" fail and become 0.
            return BuildTryParse<double>(
                stringValue,
                targetType,
                typeof(double).GetMethod(
                    "TryParse",
                    new[]
                    {
                        typeof(string),
                        typeof(NumberStyles),
                        typeof(IFormatProvider),
                        typeof(double).MakeByRefType()
                    })!,
                NumberStyles.Float | NumberStyles.AllowThousands);
        }

        if (underlying == typeof(bool))
        {
            return BuildBoolParseExpression(
                stringValue,
                targetType);
        }

        if (targetType == typeof(string))
        {
            return stringValue;
        }

        throw new NotSupportedException(
            $"Type {targetType} not supported without converter.");
    }

    /// <summary>
    /// The temp variable is passed as the out argument, which expression trees pass by reference.
    /// The condition returns it on success and default(T) on failure, and the block scopes the
    /// variable to one cell.
    /// </summary>
    private static Expression BuildTryParse<T>(
        Expression stringExpr,
        Type targetType,
        MethodInfo tryParseMethod,
        NumberStyles styles)
    {
        ParameterExpression temp =
            Expression.Variable(typeof(T), "val");

        MethodCallExpression tryParseCall =
            Expression.Call(
                tryParseMethod,
                stringExpr,
                Expression.Constant(styles),
                Expression.Constant(CultureInfo.InvariantCulture, typeof(IFormatProvider)),
                temp);

        ConditionalExpression result =
            Expression.Condition(
                tryParseCall,
                temp,
                Expression.Default(typeof(T)));

        var block = Expression.Block(
            new[] { temp },
            result);

        // Wrapping the result means a nullable number always gets a value; for example, an int?
        // receives 0 for an empty cell.
        if (Nullable.GetUnderlyingType(targetType) != null)
        {
            return Expression.Convert(block, targetType);
        }

        return block;
    }

    private static Expression BuildCustomConverterExpression(
        Expression readerParam,
        ColumnBinding binding)
    {
        var index =
            Expression.Constant(binding.Index);

        MethodCallExpression stringValue =
            Expression.Call(
                readerParam,
                "GetString",
                null,
                index);

        // The converter is a constant in the tree, so one instance serves every call of this
        // parser, including calls from different threads.
        ConstantExpression converterConst =
            Expression.Constant(binding.Converter);

        var convertMethod =
            typeof(IGtfsValueConverter)
                .GetMethod("Convert")!;

        MethodCallExpression conversionResult =
            Expression.Call(
                converterConst,
                convertMethod,
                stringValue);

        Type propType = binding.Property.PropertyType;

        Type? underlying =
            Nullable.GetUnderlyingType(propType);

        // For an int? property the converter's result is cast to int and then wrapped as int?; for
        // any other property one cast to the property type is enough.
        Expression result =
            Expression.Convert(
                conversionResult,
                underlying ?? propType);

        if (underlying != null)
        {
            result =
                Expression.Convert(result, propType);
        }

        return result;
    }

    /// <summary>
    /// Empty or null text gives null for a nullable enum and the default value otherwise. Other
    /// text goes to Enum.TryParse with ignoreCase true, so "bus" and "Bus" match the same member
    /// and a numeric string such as "3" yields the value 3. Text that fails to parse yields the
    /// default value, not null.
    /// </summary>
    private static Expression BuildEnumParseExpression(
        Expression stringExpr,
        Type targetType,
        Type enumType)
    {
        ParameterExpression parsed =
            Expression.Variable(enumType, "val");

        MethodInfo genericTryParse =
            EnumTryParseGeneric.MakeGenericMethod(enumType);

        MethodCallExpression isNull =
            Expression.Call(
                typeof(string),
                nameof(string.IsNullOrEmpty),
                null,
                stringExpr);

        MethodCallExpression tryParseCall =
            Expression.Call(
                genericTryParse,
                stringExpr,
                Expression.Constant(true),
                parsed);

        ConditionalExpression result =
            Expression.Condition(
                tryParseCall,
                parsed,
                Expression.Default(enumType));

        // A condition evaluates only the branch it picks, so TryParse runs only on non-empty text.
        if (Nullable.GetUnderlyingType(targetType) != null)
        {
            var nullable =
                Expression.Condition(
                    isNull,
                    Expression.Constant(null, targetType),
                    Expression.Convert(result, targetType));

            return Expression.Block(
                new[] { parsed },
                nullable);
        }

        ConditionalExpression normal =
            Expression.Condition(
                isNull,
                Expression.Default(enumType),
                result);

        return Expression.Block(
            new[] { parsed },
            normal);
    }

    /// <summary>
    /// Only the exact text "1" gives true; "0", "true", an empty cell and null all give false. A
    /// nullable bool is wrapped from that result, so it is never null.
    /// </summary>
    private static Expression BuildBoolParseExpression(
        Expression stringExpr,
        Type targetType)
    {
        MethodCallExpression isNull =
            Expression.Call(
                typeof(string),
                nameof(string.IsNullOrEmpty),
                null,
                stringExpr);

        var oneCheck = Expression.Equal(
            stringExpr,
            Expression.Constant("1"));

        ConditionalExpression parseBool =
            Expression.Condition(
                oneCheck,
                Expression.Constant(true),
                Expression.Constant(false));

        ConditionalExpression nullableBool =
            Expression.Condition(
                isNull,
                Expression.Constant(false),
                parseBool);

        if (Nullable.GetUnderlyingType(targetType) != null)
        {
            return Expression.Convert(nullableBool, targetType);
        }

        return nullableBool;
    }
}
