/*
 * Client-side model for the Northwind data service: NorthwindEntities is a WebDataContext that
 * hands out one query per entity set, and Category is a plain data class. Each set property
 * creates its query on first read and keeps it, so later reads return the same WebDataQuery
 * object. MainForm builds NorthwindEntities from the service URL and calls CreateQuery with set
 * names directly. It reads Category.Products only after calling LoadProperty for it.
 */
namespace NorthwindModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    
    using Microsoft.Data.WebClient;

    public class NorthwindEntities : WebDataContext
    {
        /// <summary>
        /// Cached query objects, one per entity set; each stays null until its property is first
        /// read.
        /// </summary>
        private WebDataQuery<Category> _Categories;
        private WebDataQuery<Customer> _Customers;
        private WebDataQuery<Employee> _Employees;
        private WebDataQuery<Order_Detail> _Order_Details;
        private WebDataQuery<Order> _Orders;
        private WebDataQuery<Product> _Products;
        private WebDataQuery<Shipper> _Shippers;
        private WebDataQuery<Supplier> _Suppliers;

        /// <summary>
        /// MainForm uses the string form; both constructors only pass the address on to the base
        /// context.
        /// </summary>
        public NorthwindEntities(string uriString) : 
                base(uriString)
        {
        }

        public NorthwindEntities(Uri baseUri) : 
                base(baseUri)
        {}

        public WebDataQuery<Category> Categories
        {
            get
            {
                // Created on the first read and reused, so every read of Categories returns the
                // same query object. The other set properties below follow the same pattern.
                if ((_Categories == null))
                    _Categories = CreateQuery<Category>("Categories");
                return _Categories;
            }
        }

        public WebDataQuery<Customer> Customers
        {
            get
            {
                if ((_Customers == null))
                    _Customers = CreateQuery<Customer>("Customers");
                return _Customers;
            }
        }

        public WebDataQuery<Employee> Employees
        {
            get
            {
                if ((_Employees == null))
                    _Employees = CreateQuery<Employee>("Employees");
                return _Employees;
            }
        }

        public WebDataQuery<Order_Detail> Order_Details
        {
            get
            {
                if ((_Order_Details == null))
                    _Order_Details = CreateQuery<Order_Detail>("Order_Details");
                return _Order_Details;
            }
        }

        public WebDataQuery<Order> Orders
        {
            get
            {
                if ((_Orders == null))
                    _Orders = CreateQuery<Order>("Orders");
                return _Orders;
            }
        }

        public WebDataQuery<Product> Products
        {
            get
            {
                if ((_Products == null))
                    _Products = CreateQuery<Product>("Products");
                return _Products;
            }
        }

        public WebDataQuery<Shipper> Shippers
        {
            get
            {
                if ((_Shippers == null))
                    _Shippers = CreateQuery<Shipper>("Shippers");
                return _Shippers;
            }
        }

        public WebDataQuery<Supplier> Suppliers
        {
            get
            {
                if ((_Suppliers == null))
                    _Suppliers = CreateQuery<Supplier>("Suppliers");
                return _Suppliers;
            }
        }

    }
    
    [Serializable()]
    public class Category
    {
        
        private int _CategoryID;
        
        private string _CategoryName;
        
        private string _Description;        
 
        /// <summary>
        /// Factory that sets only the key and the name; Description stays null and Products starts
        /// empty.
        /// </summary>
        public static Category CreateCategory(int categoryID, string categoryName)
        {
            Category category = new Category();
            category.CategoryID = categoryID;
            category.CategoryName = categoryName;
            return category;
        }

        /// <summary>
        /// KeyAttribute marks CategoryID as this type's key property.
        /// </summary>
        [KeyAttribute()]
        public int CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this._CategoryID = value;
            }
        }
        
        public string CategoryName
        {
            get
            {
                return this._CategoryName;
            }
            set
            {
                this._CategoryName = value;
            }
        }

        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

        /// <summary>
        /// Read-only, with no setter: callers can change the collection's contents but not replace
        /// it, and it is never null because it is created along with the object.
        /// </summary>
        public System.Collections.ObjectModel.Collection<Product> Products
        {
            get
            {
                return this._Products;
            }
        }        
        private System.Collections.ObjectModel.Collection<Product> _Products =
                new System.Collections.ObjectModel.Collection<Product>();
    }
}
