using BtsUtilities.Schemas_HeadersISA_xsd;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://EDI/Headers", IsNullable=false)]
public class Headers {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("UNG", typeof(HeadersUNG))]
    [System.Xml.Serialization.XmlElementAttribute("GS", typeof(HeadersGS))]
    [System.Xml.Serialization.XmlElementAttribute("ISA", typeof(HeadersISA))]
    [System.Xml.Serialization.XmlElementAttribute("UNA", typeof(HeadersUNA))]
    [System.Xml.Serialization.XmlElementAttribute("UNB", typeof(HeadersUNB))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute("GS", Namespace="http://EDI/Headers", IsNullable=false)]
public class HeadersGS {
    
    private string gS01Field;
    
    private string gS02Field;
    
    private string gS03Field;
    
    private string gS04Field;
    
    private string gS05Field;
    
    private string gS06Field;
    
    private string gS07Field;
    
    private string gS08Field;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS01 {
        get {
            return this.gS01Field;
        }
        set {
            this.gS01Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS02 {
        get {
            return this.gS02Field;
        }
        set {
            this.gS02Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS03 {
        get {
            return this.gS03Field;
        }
        set {
            this.gS03Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS04 {
        get {
            return this.gS04Field;
        }
        set {
            this.gS04Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS05 {
        get {
            return this.gS05Field;
        }
        set {
            this.gS05Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS06 {
        get {
            return this.gS06Field;
        }
        set {
            this.gS06Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS07 {
        get {
            return this.gS07Field;
        }
        set {
            this.gS07Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Namespace="http://EDI/Headers")]
    public string GS08 {
        get {
            return this.gS08Field;
        }
        set {
            this.gS08Field = value;
        }
    }
}
