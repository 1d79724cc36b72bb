/*
 * Scans an assembly for generic methods marked with GenerateRuntimeTypeMethodAttribute and, for
 * each one, produces C# source text for a partial class in the same namespace. The partial class
 * holds a non-generic overload of the method that takes an extra Type parameter. That overload
 * compares the type against each type listed on the attribute, calls the generic method with the
 * matching type argument, and throws NotSupportedException for any other type. One string is
 * returned per method, so a type with two marked methods yields two separate partial-class
 * fragments. Types are sorted by full name and methods by name, so the output order is stable
 * between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Conditions;
using ValvaRex.Workflows.Attributes;

namespace ValvaRex.Workflows.Reflection
{
    public class RuntimeTypeGenerator
    {
        public string[] GenerateText(Assembly assembly)
        {
            var result = new List<string>();

            // A type is chosen only if it declares the marked generic method itself; inherited
            // methods don't count.
            var types = assembly.GetTypes().Where(t => t.GetMethods().Any(m => m.IsGenericMethod && m.DeclaringType == t && Attribute.GetCustomAttributes(m).Any(a => a is GenerateRuntimeTypeMethodAttribute))).OrderBy(t => t.FullName);
            foreach (var type in types)
            {
                var namespaceString = GetNamespaceDefinition(type);
                var partialClassDefinition = GetPartialClassDefinition(type);

                var genericMethods = type.GetMethods().Where(m => Attribute.GetCustomAttributes(m).Any(a => a is GenerateRuntimeTypeMethodAttribute)).Where(m => m.IsGenericMethod).Where(m => m.DeclaringType == type).OrderBy(m => m.Name);
                foreach (var genericMethod in genericMethods)
                {
                    // Single throws if the attribute appears more than once on the method; its
                    // Types list holds the type arguments the generated overload dispatches on.
                    var genericMethodTypeAttribute = Attribute.GetCustomAttributes(genericMethod).Single(i => i is GenerateRuntimeTypeMethodAttribute) as GenerateRuntimeTypeMethodAttribute;
                    var types2Apply = genericMethodTypeAttribute.Types;
                    var functionSignature = GetSignature(genericMethod);
                    var typeValidationBuilder = new StringBuilder();
                    foreach (var type2Apply in types2Apply)
                    {
                        var typeName = type2Apply.Name;
                        // Type.Name for int? is Nullable`1, which isn't valid C#, so a nullable
                        // type is written as its underlying short name plus ?, such as DateTime?.
                        // Other types keep their short Name, such as Int32, with no namespace.
                        if (type2Apply.IsGenericType && type2Apply.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            typeName = type2Apply.GetGenericArguments()[0].Name + "?";
                        }

                        var genericMethodCall = GetGenericMethodCall(genericMethod, type2Apply);
                        var callStatement = genericMethod.ReturnType == typeof(void) ? $"{{ this.{genericMethodCall}; return; }}" : $"return this.{genericMethodCall};";

                        // Example: for Foo<T>(string key) with Types {int, DateTime?}, this emits
                        // "if (type == typeof(Int32)) return this.Foo<Int32>(key);" and then the
                        // same line with DateTime?.
                        typeValidationBuilder.AppendLine($"\t\t\tif (type == typeof({typeName}))\n\t\t\t\t{callStatement}");
                    }
                    // Reached in the generated code only when no listed type matched.
                    typeValidationBuilder.Append($"\t\t\tthrow new NotSupportedException();");

                    var txt = $"{namespaceString} {{\r\n    {partialClassDefinition} {{\r\n        {functionSignature} {{\r\n{typeValidationBuilder.ToString()}\r\n        }}\r\n    }}\r\n}}";
                    result.Add(txt);
                }
            }

            return result.ToArray();
        }

        private string GetNamespaceDefinition(Type type)
        {
            return $"namespace {type.Namespace}";
        }

        /// <summary>
        /// Abstract types keep the abstract keyword. A type for which IsNotPublic is true is
        /// written as internal, and any other type as protected.
        /// </summary>
        private string GetPartialClassDefinition(Type type)
        {
            var accessModifier = string.Empty;
            if (type.IsPublic)
            {
                accessModifier = "public";
            }
            else if (type.IsNotPublic)
            {
                accessModifier = "internal";
            }
            else
            {
                accessModifier = "protected";
            }

            return $"{accessModifier} {(type.IsAbstract ? "abstract" : "")} partial class {type.Name}";
        }

        /// <summary>
        /// Builds the overload's declaration. It keeps the same name, lists the parameters with
        /// their full type names (a type parameter is written as its base type), and adds
        /// "Type type" as the last parameter. Internal and other
        /// non-public, non-private visibilities map to protected.
        /// </summary>
        private string GetSignature(MethodInfo methodInfo)
        {
            Condition.Requires(methodInfo, "methodInfo").Evaluate(m => m.IsGenericMethod);

            var methodName = methodInfo.Name;

            var accessModifier = string.Empty;
            if (methodInfo.IsPublic)
            {
                accessModifier = "public";
            }
            else if (methodInfo.IsPrivate)
            {
                accessModifier = "private";
            }
            else
            {
                accessModifier = "protected";
            }

            var returnType = "void";
            if (methodInfo.ReturnType != typeof(void))
            {
                // For a generic return type or a generic parameter, the base type's full name is
                // written instead. For an unconstrained T this is System.Object.
                returnType = methodInfo.ReturnType.IsGenericType || methodInfo.ReturnType.IsGenericParameter ? methodInfo.ReturnType.BaseType.FullName : methodInfo.ReturnType.FullName;
            }

            var parameters = new List<string>();

            ParameterInfo[] methodParameters = methodInfo.GetParameters();
            if (methodParameters != null)
            {
                foreach (ParameterInfo parameter in methodParameters)
                {
                    parameters.Add($"{(parameter.ParameterType.IsGenericParameter ? parameter.ParameterType.BaseType.FullName : parameter.ParameterType.FullName)} {parameter.Name}");
                }
            }
            parameters.Add("Type type");

            var parametersAsString = string.Join(",", parameters);

            return $"{accessModifier} {returnType} {methodName}({parametersAsString})";
        }

        /// <summary>
        /// Builds the call inside each branch, for example Foo&lt;Int32&gt;(key). The original
        /// parameters are passed by name, cast to the type argument when typed by a type
        /// parameter, and the extra Type argument isn't forwarded.
        /// </summary>
        private string GetGenericMethodCall(MethodInfo methodInfo, Type availableType)
        {
            Condition.Requires(methodInfo, "methodInfo").Evaluate(m => m.IsGenericMethod);
            Condition.Requires(availableType, "availableType").IsNotNull();

            var methodName = methodInfo.Name;
            var returnType = availableType.Name;
            if (availableType.IsGenericType && availableType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                returnType = availableType.GetGenericArguments()[0].Name + "?";
            }

            var parameters = new List<string>();

            ParameterInfo[] methodParameters = methodInfo.GetParameters();
            if (methodParameters != null)
            {
                foreach (ParameterInfo parameter in methodParameters)
                {
                    parameters.Add(parameter.ParameterType.IsGenericParameter ? $"({returnType}){parameter.Name}" : parameter.Name);
                }
            }

            var parametersAsString = string.Join(",", parameters);

            return $"{methodName}<{returnType}>({parametersAsString})";
        }
    }
}
