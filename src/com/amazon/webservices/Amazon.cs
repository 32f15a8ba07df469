namespace MusicPlayer.com.amazon.webservices {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum SellerListingSearchRequestOfferStatus {
        
        /// <remarks/>
        Open,

        /// <remarks/>
        Closed,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ItemSearchRequestAvailability {
        
        /// <remarks/>
        Available,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ItemLookupRequestIdType {
        
        /// <remarks/>
        ASIN,
        
        /// <remarks/>
        UPC,
        
        /// <remarks/>
        SKU,
        
        /// <remarks/>
        EAN,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum AudienceRating {
        
        /// <remarks/>
        G,

        /// <remarks/>
        PG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PG-13")]
        PG13,

        /// <remarks/>
        R,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NC-17")]
        NC17,
        
        /// <remarks/>
        NR,
        
        /// <remarks/>
        Unrated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,
        
        /// <remarks/>
        FamilyViewing,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Condition {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        New,
        
        /// <remarks/>
        Used,
        
        /// <remarks/>
        Collectible,
        
        /// <remarks/>
        Refurbished,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum SimilarityLookupRequestSimilarityType {
        
        /// <remarks/>
        Intersection,
        
        /// <remarks/>
        Random,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ListLookupRequestListType {
        
        /// <remarks/>
        WishList,

        /// <remarks/>
        Listmania,
        
        /// <remarks/>
        WeddingRegistry,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ListSearchRequestListType {
        
        /// <remarks/>
        WishList,
        
        /// <remarks/>
        WeddingRegistry,
        
        /// <remarks/>
        BabyRegistry,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum ListListType {
        
        /// <remarks/>
        WishList,
        
        /// <remarks/>
        WeddingRegistry,
        
        /// <remarks/>
        BabyRegistry,
        
        /// <remarks/>
        Listmania,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum HelpRequestHelpType {
        
        /// <remarks/>
        Operation,
        
        /// <remarks/>
        ResponseGroup,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum DeliveryMethod {
        
        /// <remarks/>
        Ship,
        
        /// <remarks/>
        ISPU,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum CartModifyRequestItemAction {
        
        /// <remarks/>
        MoveToCart,
        
        /// <remarks/>
        SaveForLater,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum SellerListingLookupRequestIdType {
        
        /// <remarks/>
        Exchange,
        
        /// <remarks/>
        Listing,
        
        /// <remarks/>
        ASIN,
        
        /// <remarks/>
        SKU,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void BrowseNodeLookupCompletedEventHandler(object sender, BrowseNodeLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CartAddCompletedEventHandler(object sender, CartAddCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CartClearCompletedEventHandler(object sender, CartClearCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CartCreateCompletedEventHandler(object sender, CartCreateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CartGetCompletedEventHandler(object sender, CartGetCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CartModifyCompletedEventHandler(object sender, CartModifyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CustomerContentLookupCompletedEventHandler(object sender, CustomerContentLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void CustomerContentSearchCompletedEventHandler(object sender, CustomerContentSearchCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void HelpCompletedEventHandler(object sender, HelpCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ItemLookupCompletedEventHandler(object sender, ItemLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ItemSearchCompletedEventHandler(object sender, ItemSearchCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ListLookupCompletedEventHandler(object sender, ListLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ListSearchCompletedEventHandler(object sender, ListSearchCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void MultiOperationCompletedEventHandler(object sender, MultiOperationCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void SellerListingLookupCompletedEventHandler(object sender, SellerListingLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void SellerListingSearchCompletedEventHandler(object sender, SellerListingSearchCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void SellerLookupCompletedEventHandler(object sender, SellerLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void SimilarityLookupCompletedEventHandler(object sender, SimilarityLookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void TransactionLookupCompletedEventHandler(object sender, TransactionLookupCompletedEventArgs e);

    /// <remarks/>
    [WebServiceBinding(Name="AWSECommerceServiceBinding", Namespace=AWSECommerceService.ns)]
    public class AWSECommerceService : SoapHttpClientProtocol {
        
        public const string ns = "http://webservices.amazon.com/AWSECommerceService/2005-10-05";
        
        public AWSECommerceService() {
            this.Url = global::MusicPlayer.Properties.Settings.Default.MusicPlayer_com_amazon_webservices_AWSECommerceService;
        }
        
        [SoapDocumentMethod("http://soap.amazon.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("ItemSearchResponse", Namespace=ns)]
        public ItemSearchResponse ItemSearch([XmlElement("ItemSearch", Namespace=ns)] ItemSearch ItemSearch1) {
            return (ItemSearchResponse)this.Invoke("ItemSearch", new object[] { ItemSearch1 })[0];
        }
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class ItemSearch {
        public string AWSAccessKeyId;
        [XmlElement("Request")]
        public ItemSearchRequest[] Request;
    }

    [XmlType(Namespace=AWSECommerceService.ns)]
    public class ItemSearchRequest {
        public string Actor, Artist, Composer, Conductor;
        public string ItemPage, Keywords, MusicLabel, Orchestra, Publisher;
        [XmlElement("ResponseGroup")]
        public string[] ResponseGroup;
        public string SearchIndex, Title;
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class ItemSearchResponse {
        [XmlElement("Items")]
        public Items[] Items;
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class Items {
        public Request Request;
        [XmlElement("Item")]
        public Item[] Item;
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class Request {
        [XmlArrayItem("Error", IsNullable=false)]
        public ErrorsError[] Errors;
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class ErrorsError {
        public string Message;
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class Item {
        public string DetailPageURL;
        public Image MediumImage, LargeImage;
        public ItemAttributes ItemAttributes;
    }

    [XmlType(AnonymousType=true, Namespace=AWSECommerceService.ns)]
    public class ItemAttributes {
        [XmlElement("Artist")]
        public string[] Artist;
        [XmlElement("Format")]
        public string[] Format;
        public string Title;
    }

    [XmlType(Namespace=AWSECommerceService.ns)]
    public class Image {
        public string URL;
        public DecimalWithUnits Height, Width;
    }

    [XmlType(Namespace=AWSECommerceService.ns)]
    public class DecimalWithUnits {
        [XmlText]
        public decimal Value;
    }

    public class BrowseNodeLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal BrowseNodeLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CartAddCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CartAddCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CartClearCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CartClearCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CartCreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CartCreateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CartGetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CartGetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CartModifyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CartModifyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CustomerContentLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CustomerContentLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class CustomerContentSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal CustomerContentSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class HelpCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal HelpCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class ItemLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ItemLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class ItemSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ItemSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class ListLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ListLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class ListSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal ListSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class MultiOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal MultiOperationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class SellerListingLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SellerListingLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class SellerListingSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SellerListingSearchCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class SellerLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SellerLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class SimilarityLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal SimilarityLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public class TransactionLookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal TransactionLookupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
