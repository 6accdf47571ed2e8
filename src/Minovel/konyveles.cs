using System;
using System.Xml.Serialization;

namespace Minovel
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
	public class konyveles
	{

		private string programField;

		private string verzioField;

		private string feladdatumField;

		private string feladidoField;

		private object cegnevField;

		private string felhasznaloField;

		private konyvelesBizonylat[] bizonylatField;

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string program
		{
			get
			{
				return this.programField;
			}
			set
			{
				this.programField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string verzio
		{
			get
			{
				return this.verzioField;
			}
			set
			{
				this.verzioField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string feladdatum
		{
			get
			{
				return this.feladdatumField;
			}
			set
			{
				this.feladdatumField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string feladido
		{
			get
			{
				return this.feladidoField;
			}
			set
			{
				this.feladidoField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public object cegnev
		{
			get
			{
				return this.cegnevField;
			}
			set
			{
				this.cegnevField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string felhasznalo
		{
			get
			{
				return this.felhasznaloField;
			}
			set
			{
				this.felhasznaloField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("bizonylat", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public konyvelesBizonylat[] bizonylat
		{
			get
			{
				return this.bizonylatField;
			}
			set
			{
				this.bizonylatField = value;
			}
		}
	}
}
