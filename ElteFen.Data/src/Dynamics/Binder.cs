/*
 * Generates, compiles and instantiates a C# class at run time that implements IDynamicEntity for a
 * given entity type, so property reads and writes run as compiled switch statements.
 * BindDynamicEntity asks CreateClassCode for the class source, compiles it in memory with CodeDom,
 * and returns an instance of the new class. The generated class lives in the entity's namespace
 * plus "_temp" and takes the entity's name plus "_temp". TypeName spells each type the way C#
 * source writes it. The ColumnCollection decides which properties SetObjectProperties fills from a
 * data reader, and at which reader positions.
 */
using System;
using Microsoft.CSharp;

namespace ElteFen.Data.Dynamics
{
	/// <summary>
	/// <b>Binder</b> 用于绑定数据实体类型。
	/// </summary>
	public class Binder
	{
		public Binder()
		{
		}
		/// <summary>
		/// Each call generates and compiles a new assembly, so binding the same type twice produces
		/// two separate assemblies.
		/// </summary>
		public static IDynamicEntity BindDynamicEntity(Type type,ColumnCollection columns)
		{
			System.Text.StringBuilder scode = new System.Text.StringBuilder();
			// This directive lets the generated SetObjectProperties name DBNull without qualifying
			// it.
			scode.Append("using System;\n");
			System.CodeDom.Compiler.CompilerParameters param = new System.CodeDom.Compiler.CompilerParameters();
			scode.Append(CreateClassCode(type, columns));
			CSharpCodeProvider cpro = new CSharpCodeProvider();
			System.CodeDom.Compiler.ICodeCompiler icc = cpro.CreateCompiler();
			param.GenerateExecutable = false;
            param.GenerateInMemory = true;
            param.ReferencedAssemblies.Add("System.dll");
            param.ReferencedAssemblies.Add("System.Data.dll");
            param.ReferencedAssemblies.Add("System.Xml.dll");
            // The generated source names IDynamicEntity and the entity type, so this library's
            // assembly and the entity's assembly are both referenced by their file locations.
            param.ReferencedAssemblies.Add(typeof(Binder).Assembly.Location);
            param.ReferencedAssemblies.Add(type.Assembly.Location);
			System.CodeDom.Compiler.CompilerResults results =icc.CompileAssemblyFromSource(param,scode.ToString());
			System.Reflection.Assembly assembly = results.CompiledAssembly;
            // This name must match what CreateClassCode writes. For example, type Shop.Order gives
            // Shop_temp.Order_temp.
            return (IDynamicEntity)assembly.CreateInstance(type.Namespace + "_temp." + type.Name + "_temp");
		}

        /// <summary>
        /// The type's name as C# source writes it, so nullable, generic and nested types compile.
        /// </summary>
        static string TypeName(Type type)
        {
            return new CSharpCodeProvider().GetTypeOutput(new System.CodeDom.CodeTypeReference(type));
        }

        /// <summary>
        /// 动态编译类型
        /// </summary>
        /// <param name="type">目标类型</param>
        /// <param name="columns">列集合</param>
        static string CreateClassCode(Type type, ColumnCollection columns)
        {
            System.Text.StringBuilder code = new System.Text.StringBuilder();
            // Computed once and reused in the CreateInstance body and in every cast of the untyped
            // object to the entity type.
            string typeName = TypeName(type);
            code.Append("namespace " + type.Namespace + "_temp\n");
            code.Append("{\n");
            code.Append("\tpublic class " + type.Name + "_temp:ElteFen.Data.Dynamics.IDynamicEntity\n");
            code.Append("\t{\n");
            code.Append("\t\tpublic object CreateInstance()\n");
            code.Append("\t\t{\n");
            // The entity type needs an accessible parameterless constructor, or the generated
            // source does not compile.
            code.Append("\t\t\treturn new " + typeName + "();\n");
            code.Append("\t\t}\n");
            //生产属性定义
            foreach (System.Reflection.PropertyInfo prop in type.GetProperties())
            {
                // Two constants are emitted per property: its name, used by the by-name switches,
                // and the hash code of its PropertyInfo, used as the case label in the
                // PropertyInfo switches. The hash is taken in this process, so the ids only match
                // PropertyInfo objects seen by the same running process.
                code.Append("\t\tprivate const string " + prop.Name + "_name=\"" + prop.Name + "\";\n");
                code.Append("\t\tprivate const int " + prop.Name + "_id=" + prop.GetHashCode() + ";\n");
            }

            //生产属性访问器
            code.Append("\t\tpublic void SetValue(object obj,System.Reflection.PropertyInfo property,object value)\n");
            code.Append("\t\t{\n");
            code.Append("\t\t\t" + typeName + " item = (" + typeName + ")obj;\n");
            // SetValue has no default case, so a property whose hash matches no case is silently
            // ignored.
            code.Append("\t\t\tswitch(property.GetHashCode())\n");
            code.Append("\t\t\t{\n");

            // Read-only properties get no case, so setting one does nothing. The cast throws if
            // value has another type, and a null value throws for value-type properties.
            foreach (System.Reflection.PropertyInfo prop in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                if (prop.CanWrite)
                {
                    code.Append("\t\t\tcase " + prop.Name + "_id:\n");
                    code.Append("\t\t\t\titem." + prop.Name + "=(" + TypeName(prop.PropertyType) + ")value;\n");
                    code.Append("\t\t\t\tbreak;\n");
                }
            code.Append("\t\t\t}\n");
            code.Append("\t\t}\n");
            code.Append("\t\tpublic object GetValue(object obj,System.Reflection.PropertyInfo property)\n");
            code.Append("\t\t{\n");
            code.Append("\t\t\t" + typeName + " item = (" + typeName + ")obj;\n");
            code.Append("\t\t\tswitch(property.GetHashCode())\n");
            code.Append("\t\t\t{\n");
            foreach (System.Reflection.PropertyInfo prop in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                code.Append("\t\t\tcase " + prop.Name + "_id:\n");
                code.Append("\t\t\t\treturn item." + prop.Name + ";\n");
                code.Append("\t\t\t\tbreak;\n");
            }
            code.Append("\t\t\t}\n");
            // Reached only when no case matches, which gives the same null that a null-valued
            // property returns.
            code.Append("\t\t\treturn null;\n");
            code.Append("\t\t}\n");

            code.Append("\t\tpublic void SetValueByName(object obj,string pname,object value)\n");
            code.Append("\t\t{\n");
            code.Append("\t\t\t" + typeName + " item = (" + typeName + ")obj;\n");
            // Matches the exact property name, case included, against the _name constants.
            code.Append("\t\t\tswitch(pname)\n");
            code.Append("\t\t\t{\n");

            foreach (System.Reflection.PropertyInfo prop in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                if (prop.CanWrite)
                {
                    code.Append("\t\t\tcase " + prop.Name + "_name:\n");
                    code.Append("\t\t\t\titem." + prop.Name + "=(" + TypeName(prop.PropertyType) + ")value;\n");
                    code.Append("\t\t\t\tbreak;\n");
                }
            code.Append("\t\t\t}\n");
            code.Append("\t\t}");

            code.Append("\n");

            code.Append("\t\tpublic object GetValueByName(object obj,string pname)\n");
            code.Append("\t\t{\n");
            code.Append("\t\t\t" + typeName + " item = (" + typeName + ")obj;\n");
            code.Append("\t\t\tswitch(pname)\n");
            code.Append("\t\t\t{\n");
            foreach (System.Reflection.PropertyInfo prop in type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                code.Append("\t\t\tcase " + prop.Name + "_name:\n");
                code.Append("\t\t\t\treturn item." + prop.Name + ";\n");
                code.Append("\t\t\t\tbreak;\n");
            }
            code.Append("\t\t\t}\n");
            code.Append("\t\t\treturn null;\n");
            code.Append("\t\t}\n");

            // Columns are read by ColumnIndex, not by name, so each ColumnItem needs its reader
            // ordinal set before binding.
            code.Append("\t\tpublic void SetObjectProperties(object entity,System.Data.IDataReader reader)\n");
            code.Append("\t\t{\n");
            code.Append("\t\t\t" + typeName + " item = (" + typeName + ")entity;\n");
            foreach (ColumnItem ci in columns)
            {
                // Database nulls are skipped, which leaves the property at its current value. Any
                // other value is cast straight to the property type, so an Int64 column bound to
                // an int property throws InvalidCastException when unboxed.
                code.Append("\t\t\t\tif( reader[" + ci.ColumnIndex + "] !=DBNull.Value)\n");
                code.Append("\t\t\t\t\titem." + ci.Property.Name + "=(" + TypeName(ci.Property.PropertyType) + ")reader[" + ci.ColumnIndex + "];\n");
            }

            code.Append("\t\t}\n");
            code.Append("\t}\n");
            code.Append("}\n");
            return code.ToString();
        }
	}
}
