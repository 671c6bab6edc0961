-- Northwind for PostgreSQL: a table per entity set, a column per entity property, the foreign keys
-- that the navigation properties follow (named after the key of the table they point to), and a
-- small set of rows.
DROP TABLE IF EXISTS "Order_Details", "Orders", "Products", "Customers", "Categories", "Employees", "Shippers", "Suppliers";

CREATE TABLE "Categories" (
    "CategoryID" integer PRIMARY KEY,
    "CategoryName" varchar(15) NOT NULL
);

CREATE TABLE "Customers" (
    "CustomerID" varchar(5) PRIMARY KEY,
    "CompanyName" varchar(40) NOT NULL,
    "ContactName" varchar(30),
    "ContactTitle" varchar(30),
    "Address" varchar(60),
    "City" varchar(15),
    "Region" varchar(15),
    "PostalCode" varchar(10),
    "Country" varchar(15)
);

CREATE TABLE "Employees" (
    "EmployeeID" integer PRIMARY KEY
);

CREATE TABLE "Shippers" (
    "ShipperID" integer PRIMARY KEY,
    "CompanyName" varchar(40) NOT NULL,
    "Phone" varchar(24)
);

CREATE TABLE "Suppliers" (
    "SupplierID" integer PRIMARY KEY,
    "CompanyName" varchar(40) NOT NULL,
    "ContactName" varchar(30),
    "ContactTitle" varchar(30),
    "Address" varchar(60),
    "City" varchar(15),
    "Region" varchar(15),
    "PostalCode" varchar(10),
    "Country" varchar(15),
    "Phone" varchar(24),
    "Fax" varchar(24),
    "HomePage" text
);

CREATE TABLE "Products" (
    "ProductID" integer PRIMARY KEY,
    "ProductName" varchar(40) NOT NULL,
    "SupplierID" integer REFERENCES "Suppliers",
    "CategoryID" integer REFERENCES "Categories",
    "QuantityPerUnit" varchar(20),
    "UnitPrice" numeric(10, 2),
    "UnitsInStock" smallint,
    "UnitsOnOrder" smallint,
    "ReorderLevel" smallint,
    "Discontinued" boolean NOT NULL
);

CREATE TABLE "Orders" (
    "OrderID" integer PRIMARY KEY,
    "CustomerID" varchar(5) REFERENCES "Customers",
    "EmployeeID" integer REFERENCES "Employees",
    "ShipperID" integer REFERENCES "Shippers",
    "OrderDate" timestamp,
    "RequiredDate" timestamp,
    "ShippedDate" timestamp,
    "Freight" numeric(10, 2),
    "ShipName" varchar(40),
    "ShipAddress" varchar(60),
    "ShipCity" varchar(15),
    "ShipRegion" varchar(15),
    "ShipPostalCode" varchar(10),
    "ShipCountry" varchar(15)
);

CREATE TABLE "Order_Details" (
    "OrderID" integer REFERENCES "Orders",
    "ProductID" integer REFERENCES "Products",
    PRIMARY KEY ("OrderID", "ProductID")
);

INSERT INTO "Categories" VALUES
    (1, 'Beverages'),
    (2, 'Condiments'),
    (3, 'Produce');

INSERT INTO "Suppliers" VALUES
    (1, 'Cascade Coffee Traders', 'Nora Lindqvist', 'Sales Manager', '88 Pier Street', 'Seattle', 'WA', '98104', 'USA', '(206) 555-0142', NULL, NULL),
    (2, 'Northern Pantry Ltd.', 'Owen Tremblay', 'Owner', '12 Rue Saint-Paul', 'Montreal', 'Quebec', 'H2Y 1Z5', 'Canada', '(514) 555-0199', '(514) 555-0198', NULL);

INSERT INTO "Products" VALUES
    (1, 'Mountain Roast Coffee', 1, 1, '12 - 1 lb bags', 21.50, 40, 0, 10, false),
    (2, 'Ginger Soda', 2, 1, '24 - 12 oz cans', 14.00, 25, 10, 15, false),
    (3, 'Smoked Chili Sauce', 1, 2, '12 - 8 oz bottles', 18.25, 60, 0, 20, false),
    (4, 'Maple Mustard', 2, 2, '12 - 10 oz jars', 16.75, 0, 30, 10, false),
    (5, 'Dried Apple Rings', 2, 3, '20 - 250 g bags', 11.40, 35, 0, 5, false),
    (6, 'Sun-Dried Tomatoes', 1, 3, '12 - 12 oz jars', 23.10, 12, 0, 10, true);

INSERT INTO "Employees" VALUES (1), (2), (3);

INSERT INTO "Shippers" VALUES
    (1, 'Coastal Couriers', '(503) 555-0110'),
    (2, 'Prairie Parcel', '(402) 555-0123'),
    (3, 'Lakeside Shipping', '(608) 555-0131');

INSERT INTO "Customers" VALUES
    ('BLUEB', 'Blue Bay Outfitters', 'Dana Whitfield', 'Purchasing Manager', '410 Harbor Way', 'Portland', 'OR', '97209', 'USA'),
    ('JAKES', 'Jake''s Hardware', 'Jake Morrow', 'Owner', '27 Elm Street', 'Boise', 'ID', '83702', 'USA'),
    ('PINEC', 'Pine Creek Grocers', 'Ruth Calloway', 'Accounting Manager', '3 Main Avenue', 'Helena', 'MT', '59601', 'USA'),
    ('SPLIR', 'Split Rail Fencing', 'Hank Dorsey', 'Sales Representative', 'P.O. Box 91', 'Cheyenne', 'WY', '82001', 'USA'),
    ('ALPEN', 'Alpenblick Feinkost', 'Lena Huber', 'Sales Manager', 'Getreidegasse 14', 'Salzburg', NULL, '5020', 'Austria'),
    ('RIOVE', 'Rio Verde Mercado', 'Paulo Azevedo', 'Marketing Manager', 'Rua das Flores 220', 'Curitiba', 'PR', '80010-000', 'Brazil'),
    ('TAMIS', 'Tamise Epicerie Fine', 'Claire Dubois', 'Owner', '9 Quai des Chartrons', 'Bordeaux', NULL, '33000', 'France');

INSERT INTO "Orders" VALUES
    (10001, 'BLUEB', 1, 1, '2026-03-04', '2026-04-01', '2026-03-09', 612.50, 'Blue Bay Outfitters', '410 Harbor Way', 'Portland', 'OR', '97209', 'USA'),
    (10002, 'JAKES', 2, 2, '2026-05-10', '2026-06-07', '2026-05-14', 830.00, 'Jake''s Hardware', '27 Elm Street', 'Boise', 'ID', '83702', 'USA'),
    (10003, 'PINEC', 3, 3, '2026-01-20', '2026-02-17', '2026-01-26', 500.00, 'Pine Creek Grocers', '3 Main Avenue', 'Helena', 'MT', '59601', 'USA'),
    (10004, 'BLUEB', 2, 3, '2026-02-11', '2026-03-11', '2026-02-16', 45.10, 'Blue Bay Outfitters', '410 Harbor Way', 'Portland', 'OR', '97209', 'USA'),
    (10005, 'JAKES', 1, 2, '2026-06-02', '2026-06-30', NULL, 12.75, 'Jake''s Hardware', '27 Elm Street', 'Boise', 'ID', '83702', 'USA'),
    (10006, 'ALPEN', 3, 1, '2026-02-25', '2026-03-25', '2026-03-03', 1020.40, 'Alpenblick Feinkost', 'Getreidegasse 14', 'Salzburg', NULL, '5020', 'Austria'),
    (10007, 'RIOVE', 1, 2, '2026-04-18', '2026-05-16', '2026-04-27', 745.00, 'Rio Verde Mercado', 'Rua das Flores 220', 'Curitiba', 'PR', '80010-000', 'Brazil'),
    (10008, 'TAMIS', 2, 1, '2026-05-22', '2026-06-19', '2026-05-28', 64.30, 'Tamise Epicerie Fine', '9 Quai des Chartrons', 'Bordeaux', NULL, '33000', 'France');

INSERT INTO "Order_Details" VALUES
    (10001, 1), (10001, 3), (10002, 2), (10003, 5), (10004, 4),
    (10005, 1), (10006, 6), (10007, 2), (10008, 3);
