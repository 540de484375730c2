-- POS database, in MariaDB's SQL. The SQL Server stand-in (stubs/TdsServer) runs what the site
-- sends against it: a procedure's parameter p_Name takes the value the site sends as @Name.
-- A procedure that refuses a duplicate affects no row, which the pages read as "already exist".

CREATE TABLE Users (
    UserID INT AUTO_INCREMENT PRIMARY KEY,
    UserName VARCHAR(50) NOT NULL UNIQUE,
    Password CHAR(64) NOT NULL,
    UserEmail VARCHAR(100),
    UserRoleID INT NOT NULL
);
-- The first user: admin, password admin123 (kept as its SHA-256 hash).
INSERT INTO Users (UserName, Password, UserEmail, UserRoleID) VALUES ('admin', SHA2('admin123', 256), 'admin@localhost', 1);

CREATE TABLE City (CityID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100) NOT NULL);
CREATE TABLE Country (CountryID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100) NOT NULL);
CREATE TABLE Layer (LayerID INT AUTO_INCREMENT PRIMARY KEY, LayerName VARCHAR(100) NOT NULL);
CREATE TABLE Unit (UnitID INT AUTO_INCREMENT PRIMARY KEY, UnitName VARCHAR(50) NOT NULL);
INSERT INTO Unit (UnitName) VALUES ('Kg'), ('Pcs'), ('Roll'), ('Meter');

CREATE TABLE Customers (
    CustomerID INT AUTO_INCREMENT PRIMARY KEY,
    CompanyName VARCHAR(200) NOT NULL,
    Address VARCHAR(300),
    CityID INT,
    CountryID INT,
    ContactPersonName VARCHAR(100),
    MobileNo VARCHAR(50),
    Email VARCHAR(100),
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE CustomersOrder (
    CustomersOrderID INT AUTO_INCREMENT PRIMARY KEY,
    OrderNo VARCHAR(20) NOT NULL,
    CustomerID INT,
    ProductName VARCHAR(200),
    Thickness VARCHAR(50),
    LayerID INT,
    OrderQty INT,
    UnitID INT,
    CylinderNo VARCHAR(50),
    ColorCombination VARCHAR(100),
    FactoryName VARCHAR(100),
    FactoryRate DECIMAL(18,2),
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE OrderDetailed (
    OrderDetailedID INT AUTO_INCREMENT PRIMARY KEY,
    CustomersOrderID INT NOT NULL,
    OrderQty INT,
    FinishedProductQty DECIMAL(18,2),
    FactoryRate DECIMAL(18,2),
    FactoryPayableAmount DECIMAL(18,2),
    MAFRate DECIMAL(18,2),
    MAFAmount DECIMAL(18,2),
    ReceivedAmount BIGINT,
    BillStatus VARCHAR(50),
    Remarks VARCHAR(300),
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE Category (
    CategoryID INT AUTO_INCREMENT PRIMARY KEY,
    CategoryName VARCHAR(100) NOT NULL,
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE Products (
    ProductsID INT AUTO_INCREMENT PRIMARY KEY,
    CategoryID INT NOT NULL,
    ProductsName VARCHAR(100) NOT NULL
);

CREATE TABLE ProductDetail (
    ProductDetailID INT AUTO_INCREMENT PRIMARY KEY,
    PurchaseOrderNo INT NOT NULL,
    CategoryID INT,
    ProductsID INT,
    ProductCode VARCHAR(50),
    SupplierName VARCHAR(100),
    Description VARCHAR(300),
    StockQuantity INT,
    Price DECIMAL(18,2),
    ProductImageData LONGBLOB,
    ProductImageName VARCHAR(200),
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE SellsProduct (
    SellsProductID INT AUTO_INCREMENT PRIMARY KEY,
    CategoryID INT,
    ProductsID INT,
    ProductCode VARCHAR(50),
    PurchaseOrderNo INT,
    SupplierName VARCHAR(100),
    Description VARCHAR(300),
    StockQuantity INT,
    Price DECIMAL(18,2),
    ProfitPercentage INT,
    SellsPrice DECIMAL(18,2),
    VatAndTax DECIMAL(18,2),
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE Orders (
    OrderID INT AUTO_INCREMENT PRIMARY KEY,
    OrderNo INT NOT NULL,
    CustomerID INT,
    CustomerName VARCHAR(200),
    TotalAmount DECIMAL(18,2),
    DiscountAmount DECIMAL(18,2),
    GrandTotalAmount DECIMAL(18,2),
    EntryBy VARCHAR(50),
    EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE OrderDetailList (
    OrderDetailListID INT AUTO_INCREMENT PRIMARY KEY,
    OrderNo INT NOT NULL,
    ProductName VARCHAR(100),
    ProductCode VARCHAR(50),
    Price DECIMAL(18,2),
    RequiredQty INT,
    Netprice DECIMAL(18,2),
    DiscountAmount DECIMAL(18,2),
    PurchaseOrderNo INT
);

-- The numbers handed out for orders and purchase orders: the next one is the last one plus 1.
CREATE TABLE OrderNumbers (OrderID INT AUTO_INCREMENT PRIMARY KEY, EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);
CREATE TABLE PurchaseOrderNumbers (PurchaseOrderID INT AUTO_INCREMENT PRIMARY KEY, EntryDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP);

CREATE VIEW vw_ShowCity AS SELECT CityID, Name FROM City;
CREATE VIEW vw_ShowCountry AS SELECT CountryID, Name FROM Country;
CREATE VIEW vw_ShowCompanyName AS SELECT CustomerID, CompanyName FROM Customers;
CREATE VIEW vw_ShowLayerName AS SELECT LayerID, LayerName FROM Layer;
CREATE VIEW vw_ShowUnitName AS SELECT UnitID, UnitName FROM Unit;
CREATE VIEW vw_ShowOrderNo AS SELECT CustomersOrderID, OrderNo FROM CustomersOrder;
CREATE VIEW vw_OrderList AS SELECT OrderNo, OrderID FROM Orders;
CREATE VIEW vw_CategoryWiseProducts AS SELECT CategoryID, ProductsID, ProductsName FROM Products;
CREATE VIEW vw_GetProductsWiseProductCode AS SELECT ProductsID, ProductDetailID, ProductCode FROM ProductDetail;
CREATE VIEW vw_GetProductCodeWisePOOrder AS SELECT ProductCode AS productCode, PurchaseOrderNo FROM ProductDetail;

DELIMITER //

CREATE PROCEDURE sp_GetUserLogin(IN p_UserName VARCHAR(50), IN p_Password VARCHAR(100))
BEGIN
    SELECT UserID, UserName, UserEmail, UserRoleID FROM Users
    WHERE UserName = p_UserName AND Password = SHA2(p_Password, 256);
END //

-- Category
CREATE PROCEDURE sp_GetAllCategoryInfo()
BEGIN
    SELECT CategoryID, CategoryName FROM Category ORDER BY CategoryName;
END //

CREATE PROCEDURE sp_GetddlCategoryInfo()
BEGIN
    SELECT CategoryID, CategoryName FROM Category ORDER BY CategoryName;
END //

CREATE PROCEDURE sp_GetCategoryList()
BEGIN
    SELECT CategoryID, CategoryName, EntryBy, EntryDate FROM Category ORDER BY CategoryID DESC;
END //

CREATE PROCEDURE sp_SaveCategoryInfo(IN p_CategoryName VARCHAR(100), IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO Category (CategoryName, EntryBy)
    SELECT p_CategoryName, p_EntryBy FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Category WHERE CategoryName = p_CategoryName);
END //

CREATE PROCEDURE sp_UpdateCategoryInfo(IN p_CategoryID INT, IN p_CategoryName VARCHAR(100))
BEGIN
    UPDATE Category SET CategoryName = p_CategoryName WHERE CategoryID = p_CategoryID;
END //

CREATE PROCEDURE sp_DeleteCategoryInfo(IN p_CategoryID INT)
BEGIN
    DELETE FROM Category WHERE CategoryID = p_CategoryID;
END //

-- Customers, cities, countries, layers
CREATE PROCEDURE sp_SetNewCity(IN p_Name VARCHAR(100))
BEGIN
    INSERT INTO City (Name) SELECT p_Name FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM City WHERE Name = p_Name);
END //

CREATE PROCEDURE sp_SetNewCountry(IN p_Name VARCHAR(100))
BEGIN
    INSERT INTO Country (Name) SELECT p_Name FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Country WHERE Name = p_Name);
END //

CREATE PROCEDURE sp_SetNewLayer(IN p_LayerName VARCHAR(100))
BEGIN
    INSERT INTO Layer (LayerName) SELECT p_LayerName FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Layer WHERE LayerName = p_LayerName);
END //

CREATE PROCEDURE sp_SetCustomerInfo(IN p_CompanyName VARCHAR(200), IN p_Address VARCHAR(300), IN p_CityID INT,
    IN p_CountryID INT, IN p_ContactPersonName VARCHAR(100), IN p_MobileNo VARCHAR(50), IN p_Email VARCHAR(100),
    IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO Customers (CompanyName, Address, CityID, CountryID, ContactPersonName, MobileNo, Email, EntryBy)
    SELECT p_CompanyName, p_Address, p_CityID, p_CountryID, p_ContactPersonName, p_MobileNo, p_Email, p_EntryBy FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Customers WHERE CompanyName = p_CompanyName);
END //

CREATE PROCEDURE sp_UpdateCustomersInfo(IN p_CustomerID INT, IN p_CompanyName VARCHAR(200), IN p_Address VARCHAR(300),
    IN p_ContactPersonName VARCHAR(100), IN p_MobileNo VARCHAR(50), IN p_Email VARCHAR(100), IN p_EntryBy VARCHAR(50),
    IN p_EntryDate DATETIME)
BEGIN
    UPDATE Customers SET CompanyName = p_CompanyName, Address = p_Address, ContactPersonName = p_ContactPersonName,
        MobileNo = p_MobileNo, Email = p_Email, EntryBy = p_EntryBy, EntryDate = p_EntryDate
    WHERE CustomerID = p_CustomerID;
END //

CREATE PROCEDURE sp_DeleteCustomersInfo(IN p_CustomerID INT)
BEGIN
    DELETE FROM Customers WHERE CustomerID = p_CustomerID;
END //

CREATE PROCEDURE sp_GetCustomerList()
BEGIN
    SELECT c.CustomerID, c.CompanyName, c.Address, ci.Name AS CityName, co.Name AS CountryName,
        c.ContactPersonName, c.MobileNo, c.Email, c.EntryBy, c.EntryDate
    FROM Customers c LEFT JOIN City ci ON ci.CityID = c.CityID LEFT JOIN Country co ON co.CountryID = c.CountryID
    ORDER BY c.CustomerID DESC;
END //

-- Customers' orders and their details
CREATE PROCEDURE sp_SetNewOrderID()
BEGIN
    INSERT INTO OrderNumbers () VALUES ();
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS OrderID;
END //

CREATE PROCEDURE sp_GetNewOrderID()
BEGIN
    SELECT IFNULL(MAX(OrderID), 0) AS OrderID FROM OrderNumbers;
END //

CREATE PROCEDURE sp_SetCustomersOrderInfo(IN p_OrderNo VARCHAR(20), IN p_CustomerID INT, IN p_ProductName VARCHAR(200),
    IN p_Thickness VARCHAR(50), IN p_LayerID INT, IN p_OrderQty INT, IN p_UnitID INT, IN p_CylinderNo VARCHAR(50),
    IN p_ColorCombination VARCHAR(100), IN p_FactoryName VARCHAR(100), IN p_FactoryRate DECIMAL(18,2), IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO CustomersOrder (OrderNo, CustomerID, ProductName, Thickness, LayerID, OrderQty, UnitID, CylinderNo,
        ColorCombination, FactoryName, FactoryRate, EntryBy)
    SELECT p_OrderNo, p_CustomerID, p_ProductName, p_Thickness, p_LayerID, p_OrderQty, p_UnitID, p_CylinderNo,
        p_ColorCombination, p_FactoryName, p_FactoryRate, p_EntryBy FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM CustomersOrder WHERE OrderNo = p_OrderNo);
END //

CREATE PROCEDURE sp_GetCustomersOrderList()
BEGIN
    SELECT o.CustomersOrderID, o.OrderNo, c.CompanyName, o.ProductName, o.Thickness, l.LayerName, o.OrderQty,
        u.UnitName, o.CylinderNo, o.ColorCombination, o.FactoryName, o.FactoryRate, o.EntryDate
    FROM CustomersOrder o LEFT JOIN Customers c ON c.CustomerID = o.CustomerID
        LEFT JOIN Layer l ON l.LayerID = o.LayerID LEFT JOIN Unit u ON u.UnitID = o.UnitID
    ORDER BY o.CustomersOrderID DESC;
END //

CREATE PROCEDURE sp_GetOrderDetailedInfo(IN p_OrderNo VARCHAR(20))
BEGIN
    SELECT o.OrderQty, u.UnitName, o.FactoryRate
    FROM CustomersOrder o LEFT JOIN Unit u ON u.UnitID = o.UnitID WHERE o.OrderNo = p_OrderNo;
END //

CREATE PROCEDURE sp_SetOrderDetailedInfo(IN p_CustomersOrderID INT, IN p_OrderQty INT, IN p_FinishedProductQty DECIMAL(18,2),
    IN p_FactoryRate DECIMAL(18,2), IN p_FactoryPayableAmount DECIMAL(18,2), IN p_MAFRate DECIMAL(18,2), IN p_MAFAmount DECIMAL(18,2),
    IN p_ReceivedAmount BIGINT, IN p_BillStatus VARCHAR(50), IN p_Remarks VARCHAR(300), IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO OrderDetailed (CustomersOrderID, OrderQty, FinishedProductQty, FactoryRate, FactoryPayableAmount,
        MAFRate, MAFAmount, ReceivedAmount, BillStatus, Remarks, EntryBy)
    SELECT p_CustomersOrderID, p_OrderQty, p_FinishedProductQty, p_FactoryRate, p_FactoryPayableAmount,
        p_MAFRate, p_MAFAmount, p_ReceivedAmount, p_BillStatus, p_Remarks, p_EntryBy FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM OrderDetailed WHERE CustomersOrderID = p_CustomersOrderID);
END //

CREATE PROCEDURE sp_UpdateOrderDetailedInfo(IN p_OrderDetailedID INT, IN p_FinishedProductQty DECIMAL(18,2),
    IN p_MAFRate DECIMAL(18,2), IN p_MAFAmount DECIMAL(18,2), IN p_ReceivedAmount BIGINT, IN p_BillStatus VARCHAR(50),
    IN p_Remarks VARCHAR(300))
BEGIN
    UPDATE OrderDetailed SET FinishedProductQty = p_FinishedProductQty, MAFRate = p_MAFRate, MAFAmount = p_MAFAmount,
        ReceivedAmount = p_ReceivedAmount, BillStatus = p_BillStatus, Remarks = p_Remarks
    WHERE OrderDetailedID = p_OrderDetailedID;
END //

CREATE PROCEDURE sp_GetOrderDetailedList()
BEGIN
    SELECT d.OrderDetailedID, o.OrderNo, d.OrderQty, d.FinishedProductQty, d.FactoryRate, d.FactoryPayableAmount,
        d.MAFRate, d.MAFAmount, d.ReceivedAmount, d.BillStatus, d.Remarks, d.EntryDate
    FROM OrderDetailed d LEFT JOIN CustomersOrder o ON o.CustomersOrderID = d.CustomersOrderID
    ORDER BY d.OrderDetailedID DESC;
END //

-- Products and their purchases
CREATE PROCEDURE sp_SetNewProducts(IN p_ProductsName VARCHAR(100), IN p_CategoryID INT)
BEGIN
    INSERT INTO Products (CategoryID, ProductsName) SELECT p_CategoryID, p_ProductsName FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Products WHERE CategoryID = p_CategoryID AND ProductsName = p_ProductsName);
END //

CREATE PROCEDURE sp_SetNewPurchaseOrderID()
BEGIN
    INSERT INTO PurchaseOrderNumbers () VALUES ();
END //

CREATE PROCEDURE sp_GetNewPurchaseOrderID()
BEGIN
    SELECT IFNULL(MAX(PurchaseOrderID), 0) AS PurchaseOrderID FROM PurchaseOrderNumbers;
END //

CREATE PROCEDURE sp_SetProductsInfo(IN p_PurchaseOrderNo INT, IN p_CategoryID INT, IN p_ProductsID INT,
    IN p_ProductCode VARCHAR(50), IN p_SupplierName VARCHAR(100), IN p_Description VARCHAR(300), IN p_StockQuantity INT,
    IN p_Price DECIMAL(18,2), IN p_ProductImageData LONGBLOB, IN p_ProductImageName VARCHAR(200), IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO ProductDetail (PurchaseOrderNo, CategoryID, ProductsID, ProductCode, SupplierName, Description,
        StockQuantity, Price, ProductImageData, ProductImageName, EntryBy)
    SELECT p_PurchaseOrderNo, p_CategoryID, p_ProductsID, p_ProductCode, p_SupplierName, p_Description,
        p_StockQuantity, p_Price, p_ProductImageData, p_ProductImageName, p_EntryBy FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM ProductDetail WHERE PurchaseOrderNo = p_PurchaseOrderNo);
END //

CREATE PROCEDURE sp_UpdateProductInfo(IN p_ProductDetailID INT, IN p_PurchaseOrderNo INT, IN p_ProductCode VARCHAR(50),
    IN p_SupplierName VARCHAR(100), IN p_Description VARCHAR(300), IN p_StockQuantity INT, IN p_Price DECIMAL(18,2))
BEGIN
    UPDATE ProductDetail SET PurchaseOrderNo = p_PurchaseOrderNo, ProductCode = p_ProductCode,
        SupplierName = p_SupplierName, Description = p_Description, StockQuantity = p_StockQuantity, Price = p_Price
    WHERE ProductDetailID = p_ProductDetailID;
END //

CREATE PROCEDURE sp_DeleteProductInfo(IN p_ProductDetailID INT)
BEGIN
    DELETE FROM ProductDetail WHERE ProductDetailID = p_ProductDetailID;
END //

CREATE PROCEDURE sp_GetProductList()
BEGIN
    SELECT d.ProductDetailID, c.CategoryName, p.ProductsName, d.PurchaseOrderNo, d.ProductCode, d.SupplierName,
        d.Description, d.StockQuantity, d.Price
    FROM ProductDetail d LEFT JOIN Category c ON c.CategoryID = d.CategoryID LEFT JOIN Products p ON p.ProductsID = d.ProductsID
    ORDER BY d.ProductDetailID DESC;
END //

CREATE PROCEDURE sp_GetCategoryWiseProductList(IN p_CategoryID INT)
BEGIN
    SELECT ProductsID, ProductsName FROM Products WHERE CategoryID = p_CategoryID ORDER BY ProductsName;
END //

CREATE PROCEDURE sp_GetCategoryWiseStock(IN p_CategoryID INT)
BEGIN
    SELECT d.PurchaseOrderNo, p.ProductsName AS ProductName, d.ProductCode, d.StockQuantity, d.Price
    FROM ProductDetail d JOIN Products p ON p.ProductsID = d.ProductsID
    WHERE d.CategoryID = p_CategoryID ORDER BY d.PurchaseOrderNo;
END //

-- Sales
CREATE PROCEDURE sp_GetProductDetailsInfo(IN p_PurchaseOrderNo INT)
BEGIN
    SELECT SupplierName, Description, StockQuantity, Price FROM ProductDetail WHERE PurchaseOrderNo = p_PurchaseOrderNo;
END //

CREATE PROCEDURE sp_GetSellsProductAlreadyReceiveQty(IN p_PurchaseOrderNo INT)
BEGIN
    SELECT IFNULL(SUM(StockQuantity), 0) AS StockQuantity FROM SellsProduct WHERE PurchaseOrderNo = p_PurchaseOrderNo;
END //

CREATE PROCEDURE sp_SetSellsProductInfo(IN p_CategoryID INT, IN p_ProductsID INT, IN p_ProductCode VARCHAR(50),
    IN p_PurchaseOrderNo INT, IN p_SupplierName VARCHAR(100), IN p_Description VARCHAR(300), IN p_StockQuantity INT,
    IN p_Price DECIMAL(18,2), IN p_ProfitPercentage INT, IN p_SellsPrice DECIMAL(18,2), IN p_VatAndTax DECIMAL(18,2),
    IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO SellsProduct (CategoryID, ProductsID, ProductCode, PurchaseOrderNo, SupplierName, Description,
        StockQuantity, Price, ProfitPercentage, SellsPrice, VatAndTax, EntryBy)
    VALUES (p_CategoryID, p_ProductsID, p_ProductCode, p_PurchaseOrderNo, p_SupplierName, p_Description,
        p_StockQuantity, p_Price, p_ProfitPercentage, p_SellsPrice, p_VatAndTax, p_EntryBy);
END //

CREATE PROCEDURE sp_GetSellsProductList()
BEGIN
    SELECT s.SellsProductID, c.CategoryName, p.ProductsName, s.ProductCode, s.PurchaseOrderNo, s.SupplierName,
        s.StockQuantity, s.Price, s.ProfitPercentage, s.SellsPrice, s.VatAndTax, s.EntryDate
    FROM SellsProduct s LEFT JOIN Category c ON c.CategoryID = s.CategoryID LEFT JOIN Products p ON p.ProductsID = s.ProductsID
    ORDER BY s.SellsProductID DESC;
END //

-- Point of sale orders
CREATE PROCEDURE sp_SetOrderDetailList(IN p_OrderNo INT, IN p_ProductName VARCHAR(100), IN p_ProductCode VARCHAR(50),
    IN p_StockQuantity INT, IN p_Price DECIMAL(18,2), IN p_RequiredQty INT, IN p_Netprice DECIMAL(18,2),
    IN p_DiscountAmount DECIMAL(18,2), IN p_PurchaseOrderNo INT)
BEGIN
    INSERT INTO OrderDetailList (OrderNo, ProductName, ProductCode, Price, RequiredQty, Netprice, DiscountAmount, PurchaseOrderNo)
    VALUES (p_OrderNo, p_ProductName, p_ProductCode, p_Price, p_RequiredQty, p_Netprice, p_DiscountAmount, p_PurchaseOrderNo);
    UPDATE ProductDetail SET StockQuantity = StockQuantity - p_RequiredQty WHERE PurchaseOrderNo = p_PurchaseOrderNo;
END //

CREATE PROCEDURE sp_SetOrdersInfo(IN p_OrderNo INT, IN p_CustomerID INT, IN p_CustomerName VARCHAR(200),
    IN p_TotalAmount DECIMAL(18,2), IN p_DiscountAmount DECIMAL(18,2), IN p_GrandTotalAmount DECIMAL(18,2),
    IN p_EntryBy VARCHAR(50))
BEGIN
    INSERT INTO Orders (OrderNo, CustomerID, CustomerName, TotalAmount, DiscountAmount, GrandTotalAmount, EntryBy)
    VALUES (p_OrderNo, p_CustomerID, p_CustomerName, p_TotalAmount, p_DiscountAmount, p_GrandTotalAmount, p_EntryBy);
END //

CREATE PROCEDURE sp_GetOrderList()
BEGIN
    SELECT OrderID, OrderNo, CustomerID, CustomerName, TotalAmount, DiscountAmount, GrandTotalAmount, EntryDate
    FROM Orders ORDER BY OrderNo DESC;
END //

CREATE PROCEDURE sp_GetOrderNo()
BEGIN
    SELECT OrderNo FROM Orders ORDER BY OrderNo DESC LIMIT 1;
END //

-- Reports
CREATE PROCEDURE Order_RPT(IN p_OrderNo INT)
BEGIN
    SELECT o.OrderNo, o.CustomerName, l.ProductName, l.ProductCode, l.Price, l.RequiredQty, l.Netprice,
        l.DiscountAmount, o.TotalAmount, o.DiscountAmount AS TotalDiscount, o.GrandTotalAmount, o.EntryDate
    FROM Orders o JOIN OrderDetailList l ON l.OrderNo = o.OrderNo
    WHERE o.OrderNo = p_OrderNo ORDER BY l.OrderDetailListID;
END //

CREATE PROCEDURE DateWiseCompanyInfo_RPT(IN p_StartDate DATE, IN p_EndDate DATE)
BEGIN
    SELECT c.CustomerID, c.CompanyName, c.Address, ci.Name AS CityName, co.Name AS CountryName,
        c.ContactPersonName, c.MobileNo, c.Email, c.EntryDate
    FROM Customers c LEFT JOIN City ci ON ci.CityID = c.CityID LEFT JOIN Country co ON co.CountryID = c.CountryID
    WHERE DATE(c.EntryDate) BETWEEN p_StartDate AND p_EndDate ORDER BY c.EntryDate;
END //

CREATE PROCEDURE CompanyWiseInfo_RPT(IN p_CustomerID INT)
BEGIN
    SELECT c.CustomerID, c.CompanyName, c.Address, ci.Name AS CityName, co.Name AS CountryName,
        c.ContactPersonName, c.MobileNo, c.Email, o.OrderNo, o.ProductName, o.OrderQty, o.FactoryRate
    FROM Customers c LEFT JOIN City ci ON ci.CityID = c.CityID LEFT JOIN Country co ON co.CountryID = c.CountryID
        LEFT JOIN CustomersOrder o ON o.CustomerID = c.CustomerID
    WHERE c.CustomerID = p_CustomerID ORDER BY o.CustomersOrderID;
END //

DELIMITER ;
