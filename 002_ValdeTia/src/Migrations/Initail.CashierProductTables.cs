/*
 * Builds and tears down the schema of a point-of-sale database on MySQL. It covers lookup and
 * master tables for branches, cashiers, contacts, product categories, taxes and settings, then
 * invoices with their detail, payment, tax and variant rows, and product types, variants and price
 * lists. Up creates each table with an auto-increment integer ID as its key, declares that table's
 * foreign keys in the same CreateTable call, and only then adds indexes on the foreign-key
 * columns. A foreign key can only name a table that already exists, so Up creates principals
 * before their dependents and Down drops dependents before their principals. The DbContext
 * attribute binds this migration to SolmerenDbContext, so the EF Core tools apply it only for that
 * context.
 */
using System;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace ValdeTia.Migrations
{
    [DbContext(typeof(SolmerenDbContext))]
    [Migration("20190426233806_Initail")]
    public partial class Initail : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. The order of the CreateTable calls is load-bearing:
        /// each ForeignKey inside a constraints block points at a table created earlier in this
        /// method. For example, invoice must follow cashier and contact, invoice_details must
        /// follow invoice, and product_price_list_out must follow both product_price_list_out_tmp
        /// and product_type. Moving a dependent table above its principal makes the foreign key
        /// creation fail. The CreateIndex calls come after every CreateTable, so each index is
        /// added to a table that already exists.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // branch has no foreign key in either direction in this schema, so its place in Up and
            // Down does not affect any other table. LastUpdate and CreatedAt are non-nullable
            // DateTime columns, so every insert must supply both, while all three strings may be
            // null.
            migrationBuilder.CreateTable(
                name: "branch",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    BranchName = table.Column<string>(maxLength: 200, nullable: true),
                    BranchCode = table.Column<string>(maxLength: 100, nullable: true),
                    IsActive = table.Column<bool>(nullable: false),
                    LastUpdate = table.Column<DateTime>(nullable: false),
                    CreatedAt = table.Column<DateTime>(nullable: false),
                    States = table.Column<string>(maxLength: 200, nullable: true)
                },
                constraints: table =>
                {
                    // The MySql:AutoIncrement annotation on ID lets the database number each new
                    // row, so inserts do not need to supply a key; every table in Up uses this
                    // same pattern.
                    table.PrimaryKey("PK_branch", x => x.ID);
                });

            // cashier is a principal of invoice with a cascading key. Deleting a cashier deletes
            // its invoices, and through further cascades their detail lines, payments, order rows
            // and the tax and variant rows under those lines. Type, Status, AccountDebet and
            // AccountCredit are required strings of at most 30 characters, and LastBill and
            // BillQueueLength are required ints.
            migrationBuilder.CreateTable(
                name: "cashier",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Type = table.Column<string>(maxLength: 30, nullable: false),
                    Status = table.Column<string>(maxLength: 30, nullable: false),
                    LastBill = table.Column<int>(nullable: false),
                    Description = table.Column<string>(maxLength: 100, nullable: true),
                    AccountDebet = table.Column<string>(maxLength: 30, nullable: false),
                    AccountCredit = table.Column<string>(maxLength: 30, nullable: false),
                    SyncToOTI = table.Column<bool>(nullable: false),
                    BillQueueLength = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_cashier", x => x.ID);
                });

            // contact rows are what invoice.CustomerID points at, and that key also cascades, so
            // deleting a contact removes its invoices and everything below them, just as deleting
            // a cashier does. Avatar has no maxLength here, unlike user.Avatar, which is capped at
            // 200. BirthDay and LastSync are non-nullable, so a contact row always carries a date
            // in both.
            migrationBuilder.CreateTable(
                name: "contact",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    ContactName = table.Column<string>(maxLength: 100, nullable: false),
                    Telepon = table.Column<string>(maxLength: 30, nullable: true),
                    Email = table.Column<string>(maxLength: 30, nullable: true),
                    FabebookId = table.Column<string>(maxLength: 30, nullable: true),
                    Gender = table.Column<string>(maxLength: 30, nullable: true),
                    BirthDay = table.Column<DateTime>(nullable: false),
                    Avatar = table.Column<string>(nullable: true),
                    IsActive = table.Column<bool>(nullable: false),
                    LastSync = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_contact", x => x.ID);
                });

            // customer_group is the principal of product_price_list_out_tmp. Deleting a group
            // deletes its price list headers, and through the next cascade every price row that
            // carries those headers' codes.
            migrationBuilder.CreateTable(
                name: "customer_group",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    CustomerGroupName = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_customer_group", x => x.ID);
                });

            // module has no foreign key in either direction in this schema; Kode and ModuleName
            // are both required and capped at 30 characters.
            migrationBuilder.CreateTable(
                name: "module",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Kode = table.Column<string>(maxLength: 30, nullable: false),
                    ModuleName = table.Column<string>(maxLength: 30, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_module", x => x.ID);
                });

            // payment_group has no foreign key in either direction either. The PaymentCode columns
            // in invoice, invoice_payment and order_payment are plain strings, so the database
            // does not check them against this table.
            migrationBuilder.CreateTable(
                name: "payment_group",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    GroupName = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_payment_group", x => x.ID);
                });

            // product_category is referenced only by product_type.ProductCategoryID, which
            // cascades. Deleting a category therefore deletes its product types and, through them,
            // their variants and price rows. CategoryName and CategoryCode are both required.
            migrationBuilder.CreateTable(
                name: "product_category",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    CategoryName = table.Column<string>(maxLength: 200, nullable: false),
                    CategoryCode = table.Column<string>(maxLength: 120, nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    LastUpdate = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_category", x => x.ID);
                });

            // CategoryID here is a plain required int: no foreign key or index ties it to
            // product_category. The database does not check the value, and deleting a category
            // leaves its sub-category rows in place. product_type links to this table directly
            // through ProductSubCategoryID.
            migrationBuilder.CreateTable(
                name: "product_sub_category",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    CategoryID = table.Column<int>(nullable: false),
                    SubCategoryName = table.Column<string>(maxLength: 200, nullable: false),
                    SubCategoryCode = table.Column<string>(maxLength: 120, nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    LastUpdate = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_sub_category", x => x.ID);
                });

            // settings stores one row per named value, with a required Setting and Type and an
            // optional Label and Value of up to 100 characters. Nothing in this schema makes
            // Setting unique.
            migrationBuilder.CreateTable(
                name: "settings",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Setting = table.Column<string>(maxLength: 100, nullable: false),
                    Label = table.Column<string>(maxLength: 200, nullable: true),
                    Value = table.Column<string>(maxLength: 100, nullable: true),
                    Type = table.Column<string>(maxLength: 100, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_settings", x => x.ID);
                });

            // Rate is a decimal with no precision or scale given, so its column type is left to
            // the provider's default decimal mapping; the same holds for every other decimal
            // column in Up. TaxID columns elsewhere are plain ints with no foreign key to this
            // table.
            migrationBuilder.CreateTable(
                name: "tax",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Description = table.Column<string>(maxLength: 100, nullable: true),
                    IsActive = table.Column<bool>(nullable: false),
                    Rate = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tax", x => x.ID);
                });

            // tax_item has exactly the same columns as tax, and neither table references the
            // other. invoice_details_tax_item and order_details_tax_item store their own TaxID and
            // TaxRate values rather than a key into either table.
            migrationBuilder.CreateTable(
                name: "tax_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Description = table.Column<string>(maxLength: 100, nullable: true),
                    IsActive = table.Column<bool>(nullable: false),
                    Rate = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tax_item", x => x.ID);
                });

            // tetra_pak_category is a principal of both flavor and product_type, so it must be
            // created before both. Deleting a row cascades to its flavors and to every product
            // type that points at it, either directly or through one of those flavors.
            migrationBuilder.CreateTable(
                name: "tetra_pak_category",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Description = table.Column<string>(maxLength: 30, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tetra_pak_category", x => x.ID);
                });

            // user has no foreign keys in either direction. Gender holds at most one character
            // here, against 30 in contact. BirthDay is required while every string column,
            // Password and Pin included, is nullable.
            migrationBuilder.CreateTable(
                name: "user",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    FullName = table.Column<string>(maxLength: 200, nullable: true),
                    Username = table.Column<string>(maxLength: 200, nullable: true),
                    Pin = table.Column<string>(maxLength: 200, nullable: true),
                    Password = table.Column<string>(maxLength: 200, nullable: true),
                    Status = table.Column<string>(maxLength: 200, nullable: true),
                    Gender = table.Column<string>(maxLength: 1, nullable: true),
                    BirthDay = table.Column<DateTime>(nullable: false),
                    Address = table.Column<string>(maxLength: 250, nullable: true),
                    Contact = table.Column<string>(maxLength: 50, nullable: true),
                    Avatar = table.Column<string>(maxLength: 200, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_user", x => x.ID);
                });

            // flavor sits between two tables in the creation order. It comes after
            // tetra_pak_category, which its key points at, and before product_type, which points
            // at it.
            migrationBuilder.CreateTable(
                name: "flavor",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    Description = table.Column<string>(maxLength: 100, nullable: false),
                    TetraPakCategoryID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_flavor", x => x.ID);
                    // Deleting a tetra_pak_category row deletes its flavors. Each deleted flavor
                    // in turn deletes the product types whose FlavorID names it.
                    table.ForeignKey(
                        name: "FK_flavor_tetra_pak_category_TetraPakCategoryID",
                        column: x => x.TetraPakCategoryID,
                        principalTable: "tetra_pak_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // invoice is the hub of the sales tables: invoice_details, invoice_payment,
            // order_details and order_payment all point at its ID. It is therefore created after
            // cashier and contact and before all four. Every amount column is a required decimal,
            // so a new row must supply each total, even when it is zero. DiscountID, TaxID and
            // DineInID are plain ints with no foreign key, so the database does not check them.
            migrationBuilder.CreateTable(
                name: "invoice",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    CustomerID = table.Column<int>(nullable: false),
                    InvoiceCode = table.Column<string>(maxLength: 50, nullable: false),
                    InvoiceNumber = table.Column<string>(maxLength: 10, nullable: true),
                    InvoiceSubGroupCode = table.Column<string>(maxLength: 5, nullable: true),
                    InvoiceDate = table.Column<DateTime>(nullable: false),
                    InvoiceDueDate = table.Column<DateTime>(nullable: false),
                    PaymentCode = table.Column<string>(maxLength: 30, nullable: false),
                    PaymentPriceListCode = table.Column<string>(maxLength: 10, nullable: false),
                    ReferenceData = table.Column<string>(maxLength: 250, nullable: true),
                    Subtotal = table.Column<decimal>(nullable: false),
                    DiscountID = table.Column<int>(nullable: false),
                    DiscountRate = table.Column<decimal>(nullable: false),
                    DiscountTotal = table.Column<decimal>(nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    TaxRate = table.Column<decimal>(nullable: false),
                    TaxTotal = table.Column<decimal>(nullable: false),
                    RoundingTotal = table.Column<decimal>(nullable: false),
                    CashPayment = table.Column<bool>(nullable: false),
                    Total = table.Column<decimal>(nullable: false),
                    Paid = table.Column<decimal>(nullable: false),
                    TotalChange = table.Column<decimal>(nullable: false),
                    Return = table.Column<bool>(nullable: false),
                    IsPoin = table.Column<bool>(nullable: false),
                    TotalPoin = table.Column<decimal>(nullable: false),
                    PoinCode = table.Column<string>(maxLength: 50, nullable: false),
                    CashierID = table.Column<int>(nullable: false),
                    Voided = table.Column<bool>(nullable: false),
                    DineInID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice", x => x.ID);
                    // CashierID is non-nullable and enforced, so an invoice can only be saved with
                    // the ID of an existing cashier. Deleting that cashier deletes the invoice.
                    table.ForeignKey(
                        name: "FK_invoice_cashier_CashierID",
                        column: x => x.CashierID,
                        principalTable: "cashier",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // CustomerID is likewise non-nullable and must match an existing contact ID.
                    // There is no null value meaning "no customer" at the database level.
                    table.ForeignKey(
                        name: "FK_invoice_contact_CustomerID",
                        column: x => x.CustomerID,
                        principalTable: "contact",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // product_price_list_out_tmp holds price list headers, each belonging to one customer
            // group. It must exist before product_price_list_out, whose rows are tied to a header
            // by PriceListCode rather than by ID. ValuationDateFrom and ValuationDateTo are both
            // required.
            migrationBuilder.CreateTable(
                name: "product_price_list_out_tmp",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    PriceListCode = table.Column<string>(maxLength: 50, nullable: false),
                    PriceListName = table.Column<string>(maxLength: 50, nullable: false),
                    CustomerGroupID = table.Column<int>(nullable: false),
                    ValuationDateFrom = table.Column<DateTime>(nullable: false),
                    ValuationDateTo = table.Column<DateTime>(nullable: false),
                    IsManual = table.Column<bool>(nullable: false),
                    IsSync = table.Column<bool>(nullable: false),
                    LastSync = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_price_list_out_tmp", x => x.ID);
                    // This alternate key makes PriceListCode unique, which lets
                    // product_price_list_out use it as the target of a foreign key. Inserting a
                    // second header with the same code fails. The constraint is itself indexed,
                    // which is why no separate CreateIndex appears for this column.
                    table.UniqueConstraint("AK_product_price_list_out_tmp_PriceListCode", x => x.PriceListCode);
                    // CustomerGroupID must name an existing group. Deleting the group deletes this
                    // header, and the cascade on product_price_list_out.PriceListCode then deletes
                    // the header's price rows.
                    table.ForeignKey(
                        name: "FK_product_price_list_out_tmp_customer_group_CustomerGroupID",
                        column: x => x.CustomerGroupID,
                        principalTable: "customer_group",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // product_type references four principals, so it is created after flavor,
            // product_category, product_sub_category and tetra_pak_category. variant and
            // product_price_list_out come after it. All four foreign-key columns are non-nullable,
            // so every type needs a matching row in each of those tables.
            migrationBuilder.CreateTable(
                name: "product_type",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    TypeName = table.Column<string>(maxLength: 200, nullable: false),
                    TypeCode = table.Column<string>(maxLength: 30, nullable: false),
                    TypeDescription = table.Column<string>(maxLength: 200, nullable: false),
                    IsArchive = table.Column<bool>(nullable: false),
                    ProductCategoryID = table.Column<int>(nullable: false),
                    ProductSubCategoryID = table.Column<int>(nullable: false),
                    TetraPakCategoryID = table.Column<int>(nullable: false),
                    FlavorID = table.Column<int>(nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    LastUpdate = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_type", x => x.ID);
                    // TypeCode is unique through this alternate key, and
                    // product_price_list_out.VariantID targets it. Both columns are capped at 30
                    // characters, so any stored TypeCode fits the referencing column. A second
                    // type with the same code is rejected on insert.
                    table.UniqueConstraint("AK_product_type_TypeCode", x => x.TypeCode);
                    // Every one of these four keys cascades, so deleting a row in any of the four
                    // principal tables deletes the product types that name it. A
                    // tetra_pak_category deletion reaches product_type both directly and through
                    // flavor.
                    table.ForeignKey(
                        name: "FK_product_type_flavor_FlavorID",
                        column: x => x.FlavorID,
                        principalTable: "flavor",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_product_type_product_category_ProductCategoryID",
                        column: x => x.ProductCategoryID,
                        principalTable: "product_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_product_type_product_sub_category_ProductSubCategoryID",
                        column: x => x.ProductSubCategoryID,
                        principalTable: "product_sub_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_product_type_tetra_pak_category_TetraPakCategoryID",
                        column: x => x.TetraPakCategoryID,
                        principalTable: "tetra_pak_category",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // invoice_details holds the line items of an invoice, and each line must point at an
            // existing invoice. Its columns match order_details one for one, so a change to one
            // table's shape is not carried over to the other. VariantID here is a string with no
            // foreign key, unlike product_price_list_out.VariantID. RoundedAmountCent holds at
            // most two characters.
            migrationBuilder.CreateTable(
                name: "invoice_details",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    InvoiceID = table.Column<int>(nullable: false),
                    VariantID = table.Column<string>(maxLength: 30, nullable: false),
                    Uom = table.Column<string>(maxLength: 50, nullable: false),
                    VariantDescription = table.Column<string>(maxLength: 500, nullable: true),
                    PriceListCode = table.Column<string>(maxLength: 15, nullable: true),
                    PurchaseTime = table.Column<DateTime>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    QtyFree = table.Column<int>(nullable: false),
                    UomPrice = table.Column<decimal>(nullable: false),
                    DiscountID = table.Column<int>(nullable: false),
                    DiscountRate = table.Column<decimal>(nullable: false),
                    DiscountTotal = table.Column<decimal>(nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    TaxRate = table.Column<decimal>(nullable: false),
                    TaxTotal = table.Column<decimal>(nullable: false),
                    BasePrice = table.Column<decimal>(nullable: false),
                    TaxPercent = table.Column<decimal>(nullable: false),
                    TaxValue = table.Column<decimal>(nullable: false),
                    RoundedAmountRp = table.Column<decimal>(nullable: false),
                    RoundedAmountCent = table.Column<string>(maxLength: 2, nullable: true),
                    AfterTaxAmount = table.Column<decimal>(nullable: false),
                    ActChange = table.Column<string>(maxLength: 255, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details", x => x.ID);
                    // Deleting an invoice deletes its detail lines. Those deletions cascade on to
                    // invoice_details_tax_item, invoice_details_variant and invoice_details_tax.
                    table.ForeignKey(
                        name: "FK_invoice_details_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // invoice_payment allows several payment rows per invoice, each with its own
            // PaymentCode, Total and DueDate. CashierID here is a plain int with no foreign key to
            // cashier.
            migrationBuilder.CreateTable(
                name: "invoice_payment",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    InvoiceID = table.Column<int>(nullable: false),
                    PaymentCode = table.Column<string>(maxLength: 30, nullable: false),
                    Total = table.Column<decimal>(nullable: false),
                    DueDate = table.Column<DateTime>(nullable: false),
                    CashierID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_payment", x => x.ID);
                    // Deleting the invoice deletes its payment rows along with its detail lines.
                    table.ForeignKey(
                        name: "FK_invoice_payment_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each product_price_list_out row is a price for one type code under one price list.
            // The table is created after product_price_list_out_tmp and product_type because its
            // two foreign keys target their alternate keys rather than their IDs.
            migrationBuilder.CreateTable(
                name: "product_price_list_out",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    PriceListCode = table.Column<string>(maxLength: 50, nullable: false),
                    VariantID = table.Column<string>(maxLength: 30, nullable: false),
                    UomCode = table.Column<string>(maxLength: 10, nullable: false),
                    Price = table.Column<decimal>(nullable: false),
                    DiscountCode = table.Column<string>(maxLength: 10, nullable: true),
                    DiscountData = table.Column<string>(maxLength: 10, nullable: true),
                    TaxCode = table.Column<string>(maxLength: 10, nullable: true),
                    TaxData = table.Column<decimal>(nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    ValuationDateFrom = table.Column<DateTime>(nullable: false),
                    ValuationDateTo = table.Column<DateTime>(nullable: false),
                    IsSync = table.Column<bool>(nullable: false),
                    LastSync = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_price_list_out", x => x.ID);
                    // This key targets product_price_list_out_tmp.PriceListCode, which is why that
                    // column carries a unique constraint. The trailing tilde is part of the
                    // constraint name as stored, so any later change that drops this key must use
                    // the name exactly.
                    table.ForeignKey(
                        name: "FK_product_price_list_out_product_price_list_out_tmp_PriceLis~",
                        column: x => x.PriceListCode,
                        principalTable: "product_price_list_out_tmp",
                        principalColumn: "PriceListCode",
                        onDelete: ReferentialAction.Cascade);
                    // Despite its name, VariantID references product_type.TypeCode, not the
                    // variant table. A price row therefore needs a product type whose TypeCode
                    // equals this value, and deleting that type deletes the price row.
                    table.ForeignKey(
                        name: "FK_product_price_list_out_product_type_VariantID",
                        column: x => x.VariantID,
                        principalTable: "product_type",
                        principalColumn: "TypeCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // variant stores both ProductTypeCode and ProductTypeID, but only ProductTypeID is
            // enforced, through the key below. Nothing in the schema keeps the code equal to the
            // referenced type's TypeCode.
            migrationBuilder.CreateTable(
                name: "variant",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    VariantCode = table.Column<string>(maxLength: 30, nullable: false),
                    VariantDescription = table.Column<string>(maxLength: 50, nullable: false),
                    ProductTypeCode = table.Column<string>(maxLength: 30, nullable: false),
                    IsActive = table.Column<bool>(nullable: false),
                    LastUpdate = table.Column<DateTime>(nullable: false),
                    ProductTypeID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_variant", x => x.ID);
                    // Deleting a product type deletes its variants, whether that deletion was
                    // requested directly or arrived by cascade from a category or flavor.
                    table.ForeignKey(
                        name: "FK_variant_product_type_ProductTypeID",
                        column: x => x.ProductTypeID,
                        principalTable: "product_type",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // invoice_details_tax_item stores a TaxID and TaxRate for a detail line as plain
            // values. It must be created before invoice_details_tax, whose optional key points at
            // this table.
            migrationBuilder.CreateTable(
                name: "invoice_details_tax_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    InvoiceDetailsID = table.Column<int>(nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    TaxRate = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_tax_item", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_details_tax_item_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // invoice_details_variant holds the variant options of one detail line, with name,
            // group, price and a SortOrder. No unique constraint stops two rows on the same line
            // from sharing a SortOrder value.
            migrationBuilder.CreateTable(
                name: "invoice_details_variant",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    InvoiceDetailsID = table.Column<int>(nullable: false),
                    VariantID = table.Column<string>(maxLength: 30, nullable: false),
                    VariantName = table.Column<string>(maxLength: 100, nullable: false),
                    VariantGroup = table.Column<string>(maxLength: 100, nullable: false),
                    VariantPrice = table.Column<decimal>(nullable: false),
                    SortOrder = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_variant", x => x.ID);
                    table.ForeignKey(
                        name: "FK_invoice_details_variant_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // order_details has the same columns as invoice_details, and its InvoiceID also
            // references invoice. An invoice's rows in both tables are therefore deleted together
            // when the invoice is deleted.
            migrationBuilder.CreateTable(
                name: "order_details",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    InvoiceID = table.Column<int>(nullable: false),
                    VariantID = table.Column<string>(maxLength: 30, nullable: false),
                    Uom = table.Column<string>(maxLength: 50, nullable: false),
                    VariantDescription = table.Column<string>(maxLength: 500, nullable: true),
                    PriceListCode = table.Column<string>(maxLength: 15, nullable: true),
                    PurchaseTime = table.Column<DateTime>(nullable: false),
                    Qty = table.Column<int>(nullable: false),
                    QtyFree = table.Column<int>(nullable: false),
                    UomPrice = table.Column<decimal>(nullable: false),
                    DiscountID = table.Column<int>(nullable: false),
                    DiscountRate = table.Column<decimal>(nullable: false),
                    DiscountTotal = table.Column<decimal>(nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    TaxRate = table.Column<decimal>(nullable: false),
                    TaxTotal = table.Column<decimal>(nullable: false),
                    BasePrice = table.Column<decimal>(nullable: false),
                    TaxPercent = table.Column<decimal>(nullable: false),
                    TaxValue = table.Column<decimal>(nullable: false),
                    RoundedAmountRp = table.Column<decimal>(nullable: false),
                    RoundedAmountCent = table.Column<string>(maxLength: 2, nullable: true),
                    AfterTaxAmount = table.Column<decimal>(nullable: false),
                    ActChange = table.Column<string>(maxLength: 255, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_invoice_InvoiceID",
                        column: x => x.InvoiceID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // OrderID holds an invoice ID, not a key into any order table: the foreign key below
            // points at invoice. Apart from that column name, the table mirrors invoice_payment.
            migrationBuilder.CreateTable(
                name: "order_payment",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    OrderID = table.Column<int>(nullable: false),
                    PaymentCode = table.Column<string>(maxLength: 30, nullable: false),
                    Total = table.Column<decimal>(nullable: false),
                    DueDate = table.Column<DateTime>(nullable: false),
                    CashierID = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_payment", x => x.ID);
                    // OrderID must match an existing invoice, and deleting that invoice deletes
                    // these payment rows.
                    table.ForeignKey(
                        name: "FK_order_payment_invoice_OrderID",
                        column: x => x.OrderID,
                        principalTable: "invoice",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // invoice_details_tax ties a detail line to an optional tax item.
            // InvoiceDetailsTaxItemID is the only nullable foreign-key column among the invoice
            // tables, so a row may exist with no tax item at all.
            migrationBuilder.CreateTable(
                name: "invoice_details_tax",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    InvoiceDetailsID = table.Column<int>(nullable: false),
                    TaxItemCode = table.Column<string>(maxLength: 5, nullable: true),
                    InvoiceDetailsTaxItemID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_details_tax", x => x.ID);
                    // Deleting a detail line deletes its tax link rows, just as it deletes its tax
                    // item and variant rows.
                    table.ForeignKey(
                        name: "FK_invoice_details_tax_invoice_details_InvoiceDetailsID",
                        column: x => x.InvoiceDetailsID,
                        principalTable: "invoice_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // This key uses Restrict rather than Cascade. A tax item row still referenced
                    // here cannot be deleted on its own: the delete is rejected until the
                    // referencing row is removed or its column is set to null. A null value
                    // references nothing and is not checked.
                    table.ForeignKey(
                        name: "FK_invoice_details_tax_invoice_details_tax_item_Invoice~",
                        column: x => x.InvoiceDetailsTaxItemID,
                        principalTable: "invoice_details_tax_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // order_details_tax_item mirrors invoice_details_tax_item for order lines. It must be
            // created before order_details_tax, which points at it.
            migrationBuilder.CreateTable(
                name: "order_details_tax_item",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    OrderDetailsID = table.Column<int>(nullable: false),
                    TaxID = table.Column<int>(nullable: false),
                    TaxRate = table.Column<decimal>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_tax_item", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_tax_item_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // order_details_variant mirrors invoice_details_variant, hanging off an order line
            // instead of an invoice line.
            migrationBuilder.CreateTable(
                name: "order_details_variant",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    OrderDetailsID = table.Column<int>(nullable: false),
                    VariantID = table.Column<string>(maxLength: 30, nullable: false),
                    VariantName = table.Column<string>(maxLength: 100, nullable: false),
                    VariantGroup = table.Column<string>(maxLength: 100, nullable: false),
                    VariantPrice = table.Column<decimal>(nullable: false),
                    SortOrder = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_variant", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_variant_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // order_details_tax mirrors invoice_details_tax. OrderDetailsTaxItemID is nullable, so
            // the tax item link is optional.
            migrationBuilder.CreateTable(
                name: "order_details_tax",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("MySql:AutoIncrement", true),
                    OrderDetailsID = table.Column<int>(nullable: false),
                    TaxItemCode = table.Column<string>(maxLength: 5, nullable: true),
                    OrderDetailsTaxItemID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_order_details_tax", x => x.ID);
                    table.ForeignKey(
                        name: "FK_order_details_tax_order_details_OrderDetailsID",
                        column: x => x.OrderDetailsID,
                        principalTable: "order_details",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Same Restrict rule as the invoice side: a referenced order tax item cannot
                    // be deleted while this row still names it.
                    table.ForeignKey(
                        name: "FK_order_details_tax_order_details_tax_item_OrderDetailsTax~",
                        column: x => x.OrderDetailsTaxItemID,
                        principalTable: "order_details_tax_item",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each index below covers one foreign-key column. Finding children by parent,
            // including the lookups that cascade and restrict checks make on delete, can then use
            // the index instead of scanning the table. The indexes are created last, once every
            // table they touch exists.
            migrationBuilder.CreateIndex(
                name: "IX_flavor_TetraPakCategoryID",
                table: "flavor",
                column: "TetraPakCategoryID");

            // invoice gets two indexes because it has two foreign keys, one to cashier and one to
            // contact.
            migrationBuilder.CreateIndex(
                name: "IX_invoice_CashierID",
                table: "invoice",
                column: "CashierID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_CustomerID",
                table: "invoice",
                column: "CustomerID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_InvoiceID",
                table: "invoice_details",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_tax_InvoiceDetailsID",
                table: "invoice_details_tax",
                column: "InvoiceDetailsID");

            // The indexed column is nullable, so rows with no tax item are indexed under null.
            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_tax_InvoiceDetailsTaxItemID",
                table: "invoice_details_tax",
                column: "InvoiceDetailsTaxItemID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_tax_item_InvoiceDetailsID",
                table: "invoice_details_tax_item",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_details_variant_InvoiceDetailsID",
                table: "invoice_details_variant",
                column: "InvoiceDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_invoice_payment_InvoiceID",
                table: "invoice_payment",
                column: "InvoiceID");

            // order_details is indexed on InvoiceID just like invoice_details, since both tables
            // hang off invoice.
            migrationBuilder.CreateIndex(
                name: "IX_order_details_InvoiceID",
                table: "order_details",
                column: "InvoiceID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_tax_OrderDetailsID",
                table: "order_details_tax",
                column: "OrderDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_tax_OrderDetailsTaxItemID",
                table: "order_details_tax",
                column: "OrderDetailsTaxItemID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_tax_item_OrderDetailsID",
                table: "order_details_tax_item",
                column: "OrderDetailsID");

            migrationBuilder.CreateIndex(
                name: "IX_order_details_variant_OrderDetailsID",
                table: "order_details_variant",
                column: "OrderDetailsID");

            // The column is OrderID, but the key it speeds up points at invoice.
            migrationBuilder.CreateIndex(
                name: "IX_order_payment_OrderID",
                table: "order_payment",
                column: "OrderID");

            // This index is not unique: one list code appears on many price rows, one per type
            // code. The unique index on codes belongs to the header table's alternate key.
            migrationBuilder.CreateIndex(
                name: "IX_product_price_list_out_PriceListCode",
                table: "product_price_list_out",
                column: "PriceListCode");

            migrationBuilder.CreateIndex(
                name: "IX_product_price_list_out_VariantID",
                table: "product_price_list_out",
                column: "VariantID");

            migrationBuilder.CreateIndex(
                name: "IX_product_price_list_out_tmp_CustomerGroupID",
                table: "product_price_list_out_tmp",
                column: "CustomerGroupID");

            // product_type gets one index per foreign key, four in all. TypeCode needs none here
            // because its unique constraint is already indexed.
            migrationBuilder.CreateIndex(
                name: "IX_product_type_FlavorID",
                table: "product_type",
                column: "FlavorID");

            migrationBuilder.CreateIndex(
                name: "IX_product_type_ProductCategoryID",
                table: "product_type",
                column: "ProductCategoryID");

            migrationBuilder.CreateIndex(
                name: "IX_product_type_ProductSubCategoryID",
                table: "product_type",
                column: "ProductSubCategoryID");

            migrationBuilder.CreateIndex(
                name: "IX_product_type_TetraPakCategoryID",
                table: "product_type",
                column: "TetraPakCategoryID");

            // Lets a product type's variants be found, and cascaded on delete, without a scan.
            migrationBuilder.CreateIndex(
                name: "IX_variant_ProductTypeID",
                table: "variant",
                column: "ProductTypeID");
        }

        /// <summary>
        /// Runs when the migration is reverted and drops every table Up created. Dropping a table
        /// also removes its keys and indexes, so there are no DropIndex or DropForeignKey calls.
        /// The order is dependents first: a table is dropped only after every table whose foreign
        /// key points at it, since dropping a referenced table fails while a key still names it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The first group is branch plus leaf tables that nothing references, such as the tax
            // link and variant rows, payments, module, settings and variant.
            migrationBuilder.DropTable(
                name: "branch");

            // This goes before invoice_details_tax_item because its Restrict key points at that
            // table.
            migrationBuilder.DropTable(
                name: "invoice_details_tax");

            migrationBuilder.DropTable(
                name: "invoice_details_variant");

            migrationBuilder.DropTable(
                name: "invoice_payment");

            migrationBuilder.DropTable(
                name: "module");

            migrationBuilder.DropTable(
                name: "order_details_tax");

            migrationBuilder.DropTable(
                name: "order_details_variant");

            migrationBuilder.DropTable(
                name: "order_payment");

            migrationBuilder.DropTable(
                name: "payment_group");

            // This must go before product_price_list_out_tmp and product_type, whose alternate
            // keys it references.
            migrationBuilder.DropTable(
                name: "product_price_list_out");

            migrationBuilder.DropTable(
                name: "settings");

            migrationBuilder.DropTable(
                name: "tax");

            migrationBuilder.DropTable(
                name: "tax_item");

            migrationBuilder.DropTable(
                name: "user");

            migrationBuilder.DropTable(
                name: "variant");

            // The tax item tables are dropped only after the tax link tables whose keys point at
            // them.
            migrationBuilder.DropTable(
                name: "invoice_details_tax_item");

            migrationBuilder.DropTable(
                name: "order_details_tax_item");

            // The header table follows the price rows that reference its PriceListCode.
            migrationBuilder.DropTable(
                name: "product_price_list_out_tmp");

            // product_type follows variant and product_price_list_out, both of which point at it.
            migrationBuilder.DropTable(
                name: "product_type");

            // The detail tables follow their tax item, tax link and variant children.
            migrationBuilder.DropTable(
                name: "invoice_details");

            migrationBuilder.DropTable(
                name: "order_details");

            // customer_group can go now that product_price_list_out_tmp, its only dependent, is
            // gone.
            migrationBuilder.DropTable(
                name: "customer_group");

            // flavor follows product_type, which referenced it.
            migrationBuilder.DropTable(
                name: "flavor");

            migrationBuilder.DropTable(
                name: "product_category");

            migrationBuilder.DropTable(
                name: "product_sub_category");

            // tetra_pak_category follows both of its dependents, flavor and product_type.
            migrationBuilder.DropTable(
                name: "tetra_pak_category");

            // invoice follows the four tables that pointed at it: both detail tables and both
            // payment tables.
            migrationBuilder.DropTable(
                name: "invoice");

            // cashier and contact go last, since invoice was the only table referencing them.
            migrationBuilder.DropTable(
                name: "cashier");

            migrationBuilder.DropTable(
                name: "contact");
        }
    }
}
