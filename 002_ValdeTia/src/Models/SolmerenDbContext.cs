/*
 * Maps the point-of-sale domain model onto a MySQL database through Entity Framework Core with the
 * Pomelo provider. OnConfiguring builds the connection string from the Globals settings.
 * OnModelCreating calls the base class first, then names each table, sets its primary key, links
 * parent and child entities with a delete behavior, and adds soft-delete query filters, indexes
 * and seed rows. SaveChanges stamps a LastModified time on each added or modified tracked entity
 * that maps such a property, then hands off to the base save so the stamp is written in the same
 * round trip.
 */
using EvtaRo;
using ValdeTia.Online.Models.OnlineOrder;
using Microsoft.EntityFrameworkCore;
using Pomelo.EntityFrameworkCore.MySql.Infrastructure;
using System;
using System.Linq;

namespace ValdeTia.Models
{
    // Ref Link: https://docs.microsoft.com/en-us/ef/core/modeling/relational/indexes
    public class SolmerenDbContext : SolmerenDbContextBase
    {
        /// <summary>
        /// Parameterless constructor. All connection settings then come from OnConfiguring, which
        /// reads Globals, so those values must be set before the first query or save on a new
        /// instance.
        /// </summary>
        public SolmerenDbContext() : base() { }
        /// <summary>
        /// Accepts options typed for the general DbContext rather than this class and forwards them
        /// to the base. OnConfiguring still runs for instances built this way, because it does not
        /// check optionsBuilder.IsConfigured, and it calls UseMySql with the Globals connection
        /// string.
        /// </summary>
        public SolmerenDbContext(DbContextOptions<DbContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// EF Core calls this once per context instance, when the instance first needs its options.
        /// The connection string is rebuilt from Globals each time, so a change to those values
        /// affects contexts created afterwards, not ones already configured.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Both timeouts are in seconds: 600 allows ten minutes to open a connection and ten
            // minutes for each command. A null Globals.DBPass falls back to the literal after the
            // ?? operator. The values are interpolated as they are, so each must already be valid
            // inside a MySQL connection string.
            String connString = $"Server={Globals.DBServer};Database={Globals.DBDatabase};User={Globals.DBUser};Password={Globals.DBPass??"<db-password>"};Connection Timeout=600;default command timeout=600;";
            // Sensitive data logging is turned off after the provider setup, so EF Core log
            // messages and exception text do not include parameter values such as customer
            // details.
            optionsBuilder.UseMySql(connString, mysqlOptions =>
            {
                // AppendToAllColumns makes Pomelo state the character set explicitly on every
                // string column in generated DDL. Migrations therefore create utf8mb4 columns
                // whatever the database default is. utf8mb4 stores the full Unicode range,
                // including four-byte characters.
                mysqlOptions.CharSetBehavior(CharSetBehavior.AppendToAllColumns);
                mysqlOptions.CharSet(Pomelo.EntityFrameworkCore.MySql.Storage.CharSet.Utf8Mb4);
            })
                    .EnableSensitiveDataLogging(false);
                    
        }

        /// <summary>
        /// EF Core builds this model once per context type and caches it. Nothing configured here
        /// can depend on per-instance state such as the current Globals values.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The base class mappings are applied first. Where an entity is configured again
            // below, these later fluent calls add to or override the earlier ones for that entity.
            base.OnModelCreating(modelBuilder);

            #region Model Build for Staff & Scheduling

            modelBuilder.Entity<Attendance>(o =>
            {
                // ToTable fixes the MySQL table name, so renaming the class does not rename the
                // table.
                o.ToTable("attendance");
                o.HasKey(a => a.ID);
            });

            #endregion

            #region Model Build for Category (Sales, Menu, Menu Item)

            modelBuilder.Entity<SalesCategory>(o =>
            {
                o.ToTable("sales_category");
                o.HasKey(sc => sc.ID);
                // With this filter, every LINQ query on SalesCategory leaves out rows whose
                // IsDeleted is true, including rows loaded through navigations. A query that must
                // see deleted rows needs IgnoreQueryFilters(). The same soft-delete rule applies
                // to each entity below that declares an IsDeleted filter.
                o.HasQueryFilter(s => s.IsDeleted == false);
            });

            modelBuilder.Entity<Menu>(o =>
            {
                o.ToTable("menu_group");
                o.HasKey(m => m.ID);

                // WithOne() with no argument means the name rows have no navigation back to the
                // menu, and EF Core finds or creates the foreign key by convention. Cascade
                // removes the names only when a Menu row is deleted for real. Setting IsDeleted
                // deletes nothing, so the children stay in place.
                o.HasMany(m => m.NameList).WithOne()
                    .OnDelete(DeleteBehavior.Cascade);

                // Both collections hang off the menu with cascade, so a hard delete of a Menu
                // removes the rows in both child tables along with its names.
                o.HasMany(x => x.MenuItems).WithOne().OnDelete(DeleteBehavior.Cascade);
                o.HasMany(x=>x.MenuCategories).WithOne().OnDelete(DeleteBehavior.Cascade);

                o.HasQueryFilter(m => m.IsDeleted == false);
            });

            modelBuilder.Entity<MenuCategory>(o =>
            {
                o.ToTable("menu_category");
                o.HasKey(mc => mc.ID);

                o.HasMany(mc => mc.NameList).WithOne()
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(mc => mc.MenuItems).WithOne()
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasQueryFilter(mc => mc.IsDeleted == false);
            });

            modelBuilder.Entity<MenuItem>(o =>
            {
                o.ToTable("menu_item");
                o.HasKey(mi => mi.ID);

                o.HasMany(mi => mi.NameList).WithOne()
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(mi => mi.PriceList).WithOne()
                    .OnDelete(DeleteBehavior.Cascade);

                // SetNull clears the item's image foreign key when an Image row is deleted, so the
                // menu item itself survives. That foreign key must be nullable for this to be
                // valid. WithMany() with no argument means Image keeps no list of items, so one
                // image can be shared by many items.
                o.HasOne(mi => mi.Image).WithMany().OnDelete(DeleteBehavior.SetNull);
                
                o.HasMany(m => m.Taxes).WithOne().OnDelete(DeleteBehavior.Cascade);

                // Filtered-out items also vanish from the MenuItems collections of Menu and
                // MenuCategory when those are loaded with Include, because query filters apply to
                // navigation loads too.
                o.HasQueryFilter(mi => mi.IsDeleted == false);
            });

            #region ModifierGroup & ModifierItem

            modelBuilder.Entity<ModifierGroup>(o =>
            {
                o.ToTable("modifier_group");
                o.HasKey(mg => mg.ID);

                o.HasMany(mg => mg.NameList).WithOne().OnDelete(DeleteBehavior.Cascade);
                // A hard delete of a ModifierGroup cascades to its names and to its ModifierItems
                // collection in one step.
                o.HasMany(mg => mg.ModifierItems).WithOne().OnDelete(DeleteBehavior.Cascade);

                o.HasQueryFilter(mg => mg.IsDeleted == false);
            });

            // SpecialRequestPrefix declares no IsDeleted filter, so every row in the table is
            // returned by queries.
            modelBuilder.Entity<SpecialRequestPrefix>(o =>
            {
                o.ToTable("special_request_prefix");
                o.HasKey(mg => mg.ID);

                o.HasMany(mg => mg.NameList).WithOne().OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<SpecialRequestPrefixName>(o =>
            {
                o.ToTable("special_request_prefix_name");
                o.HasKey(mg => mg.ID);
            });

            // This table and the three below have no relations configured in their own blocks and
            // are keyed by their ID alone, so each can hold several rows with otherwise identical
            // content.
            modelBuilder.Entity<SpecialRequestModifier>(o =>
            {
                o.ToTable("modifier_special_request");
                o.HasKey(s => s.ID);                
            });

            modelBuilder.Entity<SpecialRequestInvoiceModifier>(o =>
            {
                o.ToTable("modifier_invoice_special_request");
                o.HasKey(s => s.ID);
            });

            modelBuilder.Entity<SpecialRequestOrderDetails>(o =>
            {
                o.ToTable("order_details_special_request");
                o.HasKey(s => s.ID);
            });

            modelBuilder.Entity<SpecialRequestInvoiceDetails>(o =>
            {
                o.ToTable("invoice_details_special_request");
                o.HasKey(s => s.ID);
            });

            modelBuilder.Entity<ModifierGroupName>(o =>
            {
                o.ToTable("modifier_group_name");
                o.HasKey(mgn => mgn.ID);
            });

            modelBuilder.Entity<ModifierItem>(o =>
            {
                o.ToTable("modifier_item");
                o.HasKey(mi => mi.ID);

                o.HasMany(mi => mi.NameList).WithOne().OnDelete(DeleteBehavior.Cascade);
                // Same SetNull image rule as menu items: deleting an Image row leaves the modifier
                // item in place with no image.
                o.HasOne(mi => mi.Image).WithMany().OnDelete(DeleteBehavior.SetNull);
                o.HasQueryFilter(mi => mi.IsDeleted == false);
            });

            modelBuilder.Entity<ModifierItemName>(o =>
            {
                o.ToTable("modifier_item_name");
                o.HasKey(min => min.ID);
            });

            #endregion

            #endregion

            #region Model Build for Void Reason
            modelBuilder.Entity<VoidReason>(o =>
            {
                o.ToTable("void_reason");
                o.HasKey(vr => vr.ID);

                // Order references VoidReason with Restrict, further down. A hard delete of a
                // reason that an order still uses is therefore refused, while setting IsDeleted
                // only hides the reason from queries.
                o.HasQueryFilter(v => v.IsDeleted == false);
            });
            #endregion

            #region Model Build for Certificate

            modelBuilder.Entity<Certificate>(o =>
              {
                  o.ToTable("certificate");
                  o.HasKey(cert => cert.ID);
              });

            #endregion

            #region Model Build for Payouts

            modelBuilder.Entity<PayoutCategory>(o =>
            {
                o.ToTable("payout_category");
                o.HasKey(p => p.Id);
            });

            #endregion

            #region Model Mapper for Menu Item to Menu & Menu Category

            modelBuilder.Entity<MenuName>(o =>
            {
                o.ToTable("menu_name");
                o.HasKey(mn => mn.ID);
            });

            modelBuilder.Entity<MapperMenu_MenuCategory>(o =>
            {
                o.ToTable("mapper__menu__menu_category");
                // The composite key (MenuID, MenuCategoryID) allows each menu–category pair to be
                // stored once. Adding the same pair again fails: the change tracker rejects two
                // tracked rows with one key, and MySQL rejects a duplicate primary key.
                o.HasKey(mm => new { mm.MenuID, mm.MenuCategoryID });
            });

            modelBuilder.Entity<MapperMenu_MenuItem>(o =>
            {
                o.ToTable("mapper__menu__menu_item");
                o.HasKey(mm => new { mm.MenuID, mm.MenuItemID });
            });

            #endregion

            #region Model Build for Tax

            modelBuilder.Entity<MapperMenuCategory_Tax>(o =>
            {
                o.ToTable("mapper__menu_category__tax");
                o.HasKey(m => new { m.MenuCategoryId, m.TaxId });

                // With no foreign key named, EF Core matches TaxId to the Tax key by convention.
                // Because TaxId is part of the primary key it cannot be null, so the relation is
                // required and defaults to cascade. Deleting a Tax therefore removes its category
                // mapping rows.
                o.HasOne(m => m.Tax).WithMany();
            });

            modelBuilder.Entity<MapperMenuItem_Tax>(o =>
            {
                o.ToTable("mapper__menu_item__tax");
                o.HasKey(m => new { m.MenuItemId, m.TaxId });

                // Same convention as the category mapping: TaxId is both part of the key and the
                // link, so deleting a Tax removes the item mapping rows that use it.
                o.HasOne(m => m.Tax).WithMany();
            });

            modelBuilder.Entity<MenuCategoryName>(o =>
            {
                o.ToTable("menu_category_name");
                o.HasKey(mcn => mcn.ID);
            });

            modelBuilder.Entity<Tax>(o =>
            {
                o.ToTable("tax");
                o.HasKey(t => t.Id);

                // A hard delete of a Tax also deletes the rows in its ExcludedOrderTypes
                // collection.
                o.HasMany(t => t.ExcludedOrderTypes).WithOne().OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<MapperTax_OrderType>(o =>
            {
                o.ToTable("mapper__tax__order_type");
                o.HasKey(tm => new { tm.TaxId, tm.OrderTypeId });

                o.HasOne(m => m.OrderType).WithMany();
            });

            modelBuilder.Entity<OrderType>(o =>
            {
                o.ToTable("order_type");
                o.HasKey(ot => ot.ID);
                // Seeds five order types with fixed IDs 1 to 5. Migrations insert them. Changing a
                // seeded Name or Color becomes an UPDATE in the next migration, and removing one
                // becomes a DELETE. Rows inserted later must not reuse IDs 1 to 5.
                o.HasData(new OrderType() { ID = 1, Name = "Delivery", Color = "#8EC894" },
                         new OrderType() { ID = 2, Name = "Pickup", Color = "#64ACAE" },
                         new OrderType() { ID = 3, Name = "ToGo", Color = "#72B5A5" },
                         new OrderType() { ID = 4, Name = "Bar", Color = "#80BF9D" },
                         new OrderType() { ID = 5, Name = "Stay", Color = "#9CD28C" });
            });

            modelBuilder.Entity<MenuItemName>(o =>
            {
                o.ToTable("menu_item_name");
                o.HasKey(min => min.ID);
            });

            #endregion

            #region Model Build for Staff Type

            modelBuilder.Entity<StaffType>(o =>
            {
                o.ToTable("staff_type");
                o.HasKey(st => st.ID);

                o.HasQueryFilter(st => st.IsDeleted == false);
            });

            #endregion

            #region Model Build for Staff

            modelBuilder.Entity<Staff>(o =>
            {
                o.ToTable("staff");
                o.HasKey(s => s.ID);

                // Deleting a Staff row for real removes its permission rows. Setting IsDeleted
                // only hides the staff member from filtered queries.
                o.HasMany(s => s.PermissionsList).WithOne().OnDelete(DeleteBehavior.Cascade);


                o.HasQueryFilter(s => s.IsDeleted == false);
            });

            modelBuilder.Entity<MapperStaff_StaffType>(o =>
            {
                o.ToTable("mapper__staff__staff_type");
                // The member names inside the anonymous type only label the key parts. The member
                // order sets the key column order, here StaffId and then StaffTypeId.
                o.HasKey(x => new { StaffId = x.StaffId, StaffTypeId = x.StaffTypeId });
            });

            #endregion

            #region Model Build for Menu Item to Modifier Group & Printer

            modelBuilder.Entity<MapperMenuItem_ModifierGroup>(o =>
            {
                o.ToTable("mapper__menu_item__modifyier_group");
                o.HasKey(m => new { m.MenuItemID, m.ModifierGroupID });

                // WithMany(mi => mi.ModifierGroups) makes MenuItem.ModifierGroups a collection of
                // these mapper rows rather than of groups. Loading it yields one row per linked
                // group, each carrying MenuItemID and ModifierGroupID. MenuItemID is part of the
                // key, so the relation is required and deleting the item removes its rows.
                o.HasOne(mapper => mapper.MenuItem).WithMany(mi => mi.ModifierGroups).HasForeignKey(mapper => mapper.MenuItemID);

            });

            modelBuilder.Entity<MapperMenuCategory_ModifierGroup>(o =>
            {
                o.ToTable("mapper__menu_category__modifyier_group");
                // No navigation is configured for the category mapping, so it links a category and
                // a group only through the two key values.
                o.HasKey(m => new { m.MenuCategoryID, m.ModifierGroupID });
            });

            modelBuilder.Entity<MapperMenuItem_Printer>(o =>
            {
                o.ToTable("mapper__menu_item__printer");
                o.HasKey(m => new { m.MenuItemID, m.PrinterID });

                // PrinterMulti is reached through PrinterID. That column is also part of the
                // composite key, so each item–printer pair is stored once and the relation cannot
                // be left empty.
                o.HasOne(m => m.PrinterMulti).WithMany().HasForeignKey(m => m.PrinterID);

            });

            #endregion

            #region Model Build for Image

            modelBuilder.Entity<Image>(o =>
            {
                o.ToTable("image");
                o.HasKey(i => i.ID);
            });

            #endregion

            #region Model Build for Variant Group & Variant

            modelBuilder.Entity<VariantGroup>(o =>
            {
                o.ToTable("variant_group");
                o.HasKey(vg => vg.ID);

                o.HasMany(vg => vg.NameList).WithOne().OnDelete(DeleteBehavior.Cascade);
                // A hard delete of a VariantGroup cascades to its names and its variants, and each
                // variant cascades to its own names through the Variant mapping below.
                o.HasMany(vg => vg.VariantList).WithOne().OnDelete(DeleteBehavior.Cascade);

                o.HasQueryFilter(vg => vg.IsDeleted == false);
            });

            modelBuilder.Entity<Variant>(o =>
            {
                o.ToTable("variant");
                o.HasKey(v => v.ID);

                // Unlike most other name lists in this model, the variant names name their foreign
                // key explicitly as VariantID instead of relying on convention.
                o.HasMany(v => v.NameList).WithOne().HasForeignKey(vn => vn.VariantID)
                    .OnDelete(DeleteBehavior.Cascade);
                o.HasQueryFilter(v => v.IsDeleted == false);
            });

            modelBuilder.Entity<VariantGroupName>(o =>
            {
                o.ToTable("variant_group_name");
                o.HasKey(pgn => pgn.ID);
            });

            modelBuilder.Entity<VariantName>(o =>
            {
                o.ToTable("variant_name");
                o.HasKey(pn => pn.ID);
            });

            #endregion

            #region Model Build for Order

            // An Order is the root of a tree. Its tax, discount, surcharge and detail lines
            // cascade, and each detail line cascades in turn to its own tax, discount, modifier,
            // special-request, variant and promotion rows. One hard delete of an Order therefore
            // removes the whole tree. The branch, creating staff, customer, void reason and order
            // type links are Restrict instead.
            modelBuilder.Entity<Order>(o =>
            {
                o.ToTable("order");
                o.HasKey(order => order.ID);
                // Index directly on navigate property not working! should mapping navigative property to db property.
                o.HasIndex(order => order.IsOnlineOrder);
                // Each HasIndex call creates its own single-column, non-unique index. A combined
                // index over several columns would need one call that lists them in an anonymous
                // type.
                o.HasIndex(order => order.CheckInTime);
                o.HasIndex(order => order.OnlineOrderStatus);
                o.HasIndex(order => order.OrderTypeID);
                o.HasIndex(order => order.OrderStatus);

                // The foreign key OrderID is named explicitly here and on the sibling lists, so
                // every child table joins back to the order through that column.
                o.HasMany(order => order.TaxList).WithOne().HasForeignKey(oti => oti.OrderID)
                    .OnDelete(DeleteBehavior.Cascade);
                
                o.HasMany(order => order.DiscountList).WithOne().HasForeignKey(d => d.OrderID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(order => order.SurchargeList).WithOne().HasForeignKey(d => d.OrderID)
                    .OnDelete(DeleteBehavior.Cascade);
                
                o.HasMany(order => order.DetailsList).WithOne().HasForeignKey(od => od.OrderID)
                    .OnDelete(DeleteBehavior.Cascade);

                // Restrict makes the database refuse to delete a Branch that any order still
                // references. EF Core also does not delete or null out tracked orders when such a
                // Branch is removed.
                o.HasOne(order => order.Branch).WithMany().HasForeignKey(x => x.BranchID)
                    .OnDelete(DeleteBehavior.Restrict);

                // CreatedBy holds the key of the Staff row that created the order. Under Restrict,
                // that staff row cannot be hard-deleted while the order exists.
                o.HasOne(order => order.CreatedStaff).WithMany().HasForeignKey(order => order.CreatedBy)
                    .OnDelete(DeleteBehavior.Restrict);

                o.HasOne(order => order.Customer).WithMany().HasForeignKey(order => order.CustomerID)
                    .OnDelete(DeleteBehavior.Restrict);

                o.HasOne(order => order.VoidReason).WithMany().HasForeignKey(order => order.VoidReasonId)
                    .OnDelete(DeleteBehavior.Restrict);

                o.HasOne(x => x.OrderType).WithMany().HasForeignKey(x => x.OrderTypeID)
                    .OnDelete(DeleteBehavior.Restrict);
            });


            modelBuilder.Entity<OrderDetails>(o =>
            {
                o.ToTable("order_details");
                o.HasKey(od => od.ID);

                // A detail line owns six child collections, each joined through OrderDetailsID and
                // each removed with the line.
                o.HasMany(od => od.TaxList).WithOne().HasForeignKey(odti => odti.OrderDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(od => od.DiscountList).WithOne().HasForeignKey(d => d.OrderDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(od => od.ModifierList).WithOne().HasForeignKey(m => m.OrderDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(od => od.SpecialRequestList).WithOne().HasForeignKey(m => m.OrderDetailsID)
                   .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(od => od.VariantList).WithOne().HasForeignKey(v => v.OrderDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(od => od.PromotionList).WithOne().HasForeignKey(p => p.OrderDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);
            });


            modelBuilder.Entity<OrderTaxItem>(o =>
            {
                o.ToTable("order_tax_item");
                // The key (OrderID, TaxID) allows each tax to appear once per order. For example,
                // order 7 with tax 3 has key (7, 3); adding tax 3 to order 7 again is a duplicate,
                // while the same tax on order 8 is a separate row.
                o.HasKey(oti => new { OrderID = oti.OrderID, TaxID = oti.TaxID });
            });

            modelBuilder.Entity<OrderDetailsTaxItem>(o =>
            {
                o.ToTable("order_details_tax_item");
                // Same rule at line level: each tax appears once per detail line, keyed by
                // (OrderDetailsID, TaxID).
                o.HasKey(odti => new { OrderDetailsID = odti.OrderDetailsID, TaxID = odti.TaxID });
            });

            modelBuilder.Entity<OrderDetailsVariant>(o =>
            {
                o.ToTable("order_details_variant");
                // Each variant is recorded once per order detail line.
                o.HasKey(odv => new { odv.OrderDetailsID, odv.VariantID });
            });

            modelBuilder.Entity<OrderDiscount>(o =>
            {
                o.ToTable("order_discount");
                // Order discounts use their own ID key, unlike tax items, so one order can carry
                // several discount rows, even identical ones.
                o.HasKey(od => od.ID);
            });

            modelBuilder.Entity<OrderSurcharge>(o =>
            {
                o.ToTable("order_surcharge");
                o.HasKey(od => od.ID);
            });

            modelBuilder.Entity<InvoiceSurcharge>(o =>
            {
                o.ToTable("invoice_surcharge");
                o.HasKey(od => od.ID);
            });

            modelBuilder.Entity<OrderDetailsDiscount>(o =>
            {
                o.ToTable("order_details_discount");
                o.HasKey(d => d.ID);
            });

            modelBuilder.Entity<ModifierDetails>(o =>
            {
                o.ToTable("modifier_details");
                o.HasKey(md => md.ID);

                // A modifier line's special requests join through ModifierID and are deleted with
                // the modifier line.
                o.HasMany(od => od.SpecialRequestList).WithOne().HasForeignKey(m => m.ModifierID)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            #endregion

            #region Model Build for Invoice

            // Invoices use their own set of tables, shaped like the order tables, with detail,
            // discount, surcharge, tax and payment lists that all cascade from the invoice.
            modelBuilder.Entity<Invoice>(o =>
            {
                o.ToTable("invoice");
                o.HasKey(i => i.ID);
                // Four separate single-column indexes cover OrderID, CreatedBy, Status and OrderBy
                // lookups on invoices.
                o.HasIndex(x => x.OrderID);
                o.HasIndex(x => x.CreatedBy);
                o.HasIndex(x => x.Status);
                o.HasIndex(x => x.OrderBy);

                o.HasMany(i => i.DetailsList).WithOne().HasForeignKey(d => d.InvoiceID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(i => i.DiscountList).WithOne().HasForeignKey(d => d.InvoiceID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(i => i.SurchargeList).WithOne().HasForeignKey(d => d.InvoiceID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(i => i.TaxList).WithOne().HasForeignKey(t => t.InvoiceID)
                    .OnDelete(DeleteBehavior.Cascade);
                // Deleting an invoice for real removes its payment rows, and those payment rows
                // cascade to their card transactions through the payment mapping below.
                o.HasMany(i => i.PaymentList).WithOne().HasForeignKey(p => p.InvoiceID)
                    .OnDelete(DeleteBehavior.Cascade);

                // Restrict keeps an OrderType that any invoice still references from being
                // hard-deleted.
                o.HasOne(x => x.OrderType).WithMany().HasForeignKey(x => x.OrderTypeID)
                    .OnDelete(DeleteBehavior.Restrict);
            });

            modelBuilder.Entity<InvoiceDetails>(o =>
            {
                o.ToTable("invoice_details");
                o.HasKey(i => i.ID);
                // An invoice detail line owns six child collections through InvoiceDetailsID, all
                // deleted with the line.
                o.HasMany(i => i.ModifierList).WithOne().HasForeignKey(m => m.InvoiceDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);
                o.HasMany(i => i.TaxList).WithOne().HasForeignKey(t => t.InvoiceDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);
                o.HasMany(i => i.DiscountList).WithOne().HasForeignKey(d => d.InvoiceDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);

                o.HasMany(i => i.VariantList).WithOne().HasForeignKey(v => v.InvoiceDetailsID)
                    .OnDelete(DeleteBehavior.Cascade);
                o.HasMany(i => i.PromotionList).WithOne().HasForeignKey(p => p.InvoiceDetailsID)
                   .OnDelete(DeleteBehavior.Cascade);
                o.HasMany(i => i.SpecialRequestList).WithOne().HasForeignKey(m => m.InvoiceDetailsID)
                   .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<InvoiceModifierDetails>(o =>
            {
                o.ToTable("invoice_modifier_details");
                o.HasKey(imd => imd.ID);

                // Invoice modifier lines join their special requests through ModifierID, the same
                // column name the order-side modifier uses, but in their own table.
                o.HasMany(od => od.SpecialRequestList).WithOne().HasForeignKey(m => m.ModifierID)
                   .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<InvoiceDetailsVariant>(o =>
            {
                o.ToTable("invoice_details_variant");
                // Each variant is recorded once per invoice detail line.
                o.HasKey(idv => new { idv.InvoiceDetailsID, idv.VariantID });
            });

            modelBuilder.Entity<MapperCompany_PaymentType>(o =>
            {
                o.ToTable("mapper__company__payment_type");
                o.HasKey(p => new { CompanyID = p.CompanyID, PaymentTypeID = p.PaymentTypeID });
            });

            modelBuilder.Entity<CustomPaymentType>(o =>
            {
                o.ToTable("custom_payment_type");
                // Name itself is the key, so two custom payment types cannot share a name. EF Core
                // does not allow a key value to change on a tracked entity, so a rename has to be
                // a delete followed by an insert.
                o.HasKey(p => new { Name = p.Name });
            });

            modelBuilder.Entity<PaymentTypeSort>(o => 
            {
                o.ToTable("branch_payment_type");
                // Keyed by TypeID alone, so the table holds at most one row per TypeID.
                o.HasKey(p => new { TypeID = p.TypeID});
            });

            modelBuilder.Entity<MapperInvoice_PaymentType>(o =>
            {
                o.ToTable("mapper__invoice__payment_type");
                o.HasKey(p => p.ID);
                // Payment rows have their own ID. Each payment's card transactions join through
                // PaymentId and are deleted with it.
                o.HasMany(x => x.CreditCardTransactions).WithOne().HasForeignKey(x => x.PaymentId).OnDelete(DeleteBehavior.Cascade);
            });
            modelBuilder.Entity<CreditCardTransaction>(o =>
            {
                o.ToTable("credit_card_transaction");
                o.HasKey(x => x.Id);
                // Indexing TransactionTime serves queries that filter or sort card transactions by
                // time.
                o.HasIndex(x => x.TransactionTime);
            });

            modelBuilder.Entity<InvoiceDiscount>(o =>
            {
                o.ToTable("invoice_discount");
                o.HasKey(i => i.ID);
            });

            modelBuilder.Entity<InvoiceTaxItem>(o =>
            {
                o.ToTable("invoice_tax_item");
                // Invoice tax items use their own ID key, unlike order tax items keyed by
                // (OrderID, TaxID), so the same tax may appear more than once on one invoice.
                o.HasKey(i => i.ID);
            });

            modelBuilder.Entity<InvoiceDetailsDiscount>(o =>
            {
                o.ToTable("invoice_details_discount");
                o.HasKey(i => i.ID);
            });

            modelBuilder.Entity<InvoiceDetailsTaxItem>(o =>
            {
                o.ToTable("invoice_details_tax_item");
                // At line level each tax appears once per invoice detail, keyed by
                // (InvoiceDetailsID, TaxID).
                o.HasKey(i => new { InvoiceDetailsID = i.InvoiceDetailsID, TaxID = i.TaxID });
            });

            #endregion

            #region Model Build for Mapper Company & OrderType

            modelBuilder.Entity<MapperCompany_OrderType>(o =>
            {
                o.ToTable("mapper__company__order_type");
                o.HasKey(m => new { CompanyID = m.CompanyID, OrderTypeID = m.OrderTypeID });

                // The OrderType navigation uses the OrderTypeID key part as its foreign key, so
                // each company–order type pair is stored once.
                o.HasOne(m => m.OrderType).WithMany().HasForeignKey(m => m.OrderTypeID);
            });

            #endregion

            #region Model Mapper for Menu Item & Menu Category to Variant Group

            modelBuilder.Entity<MapperMenuItem_VariantGroup>(o =>
            {
                o.ToTable("mapper__menu_item__variant_group");
                o.HasKey(m => new { m.MenuItemID, m.VariantGroupID });

                // As with modifier groups, MenuItem.VariantGroups holds these mapper rows.
                // Deleting the item removes them, because MenuItemID is part of the key.
                o.HasOne(mapper => mapper.MenuItem).WithMany(mi => mi.VariantGroups).HasForeignKey(mapper => mapper.MenuItemID);
            });

            modelBuilder.Entity<MapperMenuCategory_VariantGroup>(o =>
            {
                o.ToTable("mapper__menu_category__variant_group");
                o.HasKey(m => new { m.MenuCategoryID, m.VariantGroupID });
            });

            #endregion

            #region Model Build for Promotion

            modelBuilder.Entity<Promotion>(o =>
            {
                o.ToTable("promotion");
                o.HasKey(p => p.ID);

                o.HasMany(p => p.NameList).WithOne().OnDelete(DeleteBehavior.Cascade);
                // A hard delete of a Promotion removes its names and its day rows. Promotion
                // declares no IsDeleted filter, so every promotion row is returned by queries.
                o.HasMany(p => p.DayList).WithOne().OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<PromotionName>(o =>
            {
                o.ToTable("promotion_name");
                o.HasKey(pn => pn.ID);
            });

            modelBuilder.Entity<PromotionDay>(o =>
            {
                o.ToTable("promotion_day");
                o.HasKey(pd => pd.ID);
            });

            modelBuilder.Entity<MapperPromotion_MenuCategory>(o =>
            {
                o.ToTable("mapper__promotion__menu_category");
                o.HasKey(mapper => new { MenuCategoryID = mapper.MenuCategoryID, PromotionID = mapper.PromotionID });
            });

            modelBuilder.Entity<MapperPromotion_MenuItem>(o =>
            {
                o.ToTable("mapper__promotion__menu_item");
                o.HasKey(mapper => new { PromotionID = mapper.PromotionID, MenuItemID = mapper.MenuItemID});

                // MenuItem.PromotionList is the collection of these mapper rows, each carrying
                // PromotionID and MenuItemID.
                o.HasOne(mapper => mapper.MenuItem).WithMany(mi => mi.PromotionList).HasForeignKey(mapper => mapper.MenuItemID);
            });

            modelBuilder.Entity<OrderDetailsPromotion>(o =>
            {
                o.ToTable("order_details_promotion");
                o.HasKey(odp => odp.ID);
            });

            modelBuilder.Entity<InvoiceDetailsPromotion>(o =>
            {
                o.ToTable("invoice_details_promotion");
                o.HasKey(idp => idp.ID);
            });
            #endregion

            #region Model Build for Customer ,Membership

            modelBuilder.Entity<Customer>(o =>
            {
                o.ToTable("customer");
                o.HasKey(c => c.ID);

                // No foreign key is named for Branch, so EF Core picks or creates one by
                // convention.
                o.HasOne(c => c.Branch).WithMany();

                o.HasMany(c => c.Addresses).WithOne().OnDelete(DeleteBehavior.Cascade);
                // A hard delete of a customer removes its addresses and phone numbers. Setting
                // IsDeleted only hides the customer from filtered queries.
                o.HasMany(c => c.PhoneNumbers).WithOne().OnDelete(DeleteBehavior.Cascade);
                o.HasQueryFilter(c => c.IsDeleted == false);
            });

            modelBuilder.Entity<Membership>(o =>
            {
                o.ToTable("membership");
                o.HasKey(m => m.ID);

                o.Ignore(m => m.Customers);
                o.HasMany(m => m.Customers).WithOne(c => c.Membership).HasForeignKey(c => c.MembershipID);
            });

            #endregion

            #region Model Build for Branch & OpenDay

            modelBuilder.Entity<Branch>(o =>
            {
                o.ToTable("branch");
                o.HasKey(b => b.ID);

                // A hard delete of a Branch removes its open-day rows, but Restrict on Order
                // blocks that delete while any order refers to the branch.
                o.HasMany(b => b.OpenDays).WithOne().OnDelete(DeleteBehavior.Cascade);
                o.HasQueryFilter(b => b.IsDeleted == false);
            });

            #endregion

            #region Model Build for Inventory Item & Cost Price

            modelBuilder.Entity<InventoryItem>(o =>
            {
                o.ToTable("inventory_item");
                o.HasKey(i => i.ID);

                // Cost prices are removed with their inventory item. The IsDeleted filter hides
                // soft-deleted items everywhere, including Component.InventoryItem below.
                o.HasMany(i => i.CostPriceList).WithOne().OnDelete(DeleteBehavior.Cascade);

                o.HasQueryFilter(i => i.IsDeleted == false);
            });

            modelBuilder.Entity<CostPrice>(o =>
            {
                o.ToTable("cost_price");
                o.HasKey(c => c.ID);
            });

            #endregion

            #region Model Build for Menu Item Price

            modelBuilder.Entity<MenuItemPrice>(o =>
            {
                o.ToTable("menu_item_price");
                // One price per combination of item, order type and VariantIds. For example, item
                // 10 for order type 2 and the same item for order type 3 are two rows, while a
                // second row with the same three values collides. VariantIds is a key part, so it
                // cannot be null.
                o.HasKey(m => new { MenuItemID = m.MenuItemID, OrderTypeID = m.OrderTypeID, VariantIds = m.VariantIds});
            });

            #endregion

            #region Model Build for Company & Shift & Payout

            modelBuilder.Entity<Company>(o =>
            {
                o.ToTable("company");
                o.HasKey(c => c.ID);
            });

            modelBuilder.Entity<Shift>(o =>
            {
                o.ToTable("shift");
                o.HasKey(e => e.ID);
            });

            modelBuilder.Entity<Payout>(o =>
            {
                o.ToTable("payout");
                o.HasKey(p => p.ID);
            });

            #endregion

            modelBuilder.Entity<CustomerPhone>(o =>
            {
                o.ToTable("customer_phone");
                o.HasKey(c => c.ID);
            });

            modelBuilder.Entity<CustomerAddress>(o =>
            {
                o.ToTable("customer_address");
                o.HasKey(c => c.ID);
            });

            modelBuilder.Entity<SalesReceipt>(o =>
            {
                o.ToTable("sales_receipt");
                o.HasKey(s => s.ID);
            });

            modelBuilder.Entity<PosDisplaySetting>(o =>
            {
                o.ToTable("pos_display_setting");
                o.HasKey(p => p.Id);

                o.HasMany(p => p.OrderDetailDisplayFormats).WithOne().OnDelete(DeleteBehavior.Cascade);

                // BranchIds is not a column, so it is never loaded or saved. After a query it
                // holds whatever the class initializes, and any changes to it are lost on save.
                o.Ignore(p => p.BranchIds);
            });

            modelBuilder.Entity<TipsSetting>(o =>
            {
                o.ToTable("tips_setting");
                o.HasKey(t => t.Id);

                // As with the display setting, TipsSetting.BranchIds is not stored and has to be
                // filled in code.
                o.Ignore(t => t.BranchIds);
            });

            modelBuilder.Entity<PosOtherSetting>(o =>
            {
                o.ToTable("pos_other_setting");
                o.HasKey(p => p.Id);
            });

            modelBuilder.Entity<PosDeliverySetting>(o =>
            {
                o.ToTable("pos_delivery_setting");
                // Keyed by BranchID, so each branch has at most one delivery setting row.
                o.HasKey(p => p.BranchID);
            });

            modelBuilder.Entity<MapperPos_Language>(o =>
            {
                o.ToTable("mapper__pos__language");
                o.HasKey(m => new { m.PosOtherSettingId, m.LanguageId});
            });

            modelBuilder.Entity<MapperBranch_OrderDetailDisplayFormat>(o =>
            {
                o.ToTable("mapper__branch__order_detail_display_format");
                // The three-part key lets one display format appear once per setting and per order
                // type. For example, setting 1 using format 3 for order type 1 and again for order
                // type 2 gives two rows.
                o.HasKey(m => new { m.PosDisplaySettingId, m.OrderDetailDisplayFormatId, m.OrderTypeId });
                o.HasOne(m => m.OrderDetailDisplayFormat).WithMany().HasForeignKey(m => m.OrderDetailDisplayFormatId);
            });

            modelBuilder.Entity<OrderDetailDisplayFormat>(o =>
            {
                o.ToTable("order_detail_display_format");
                o.HasKey(f => f.Id);
                // Seeds seven display formats with fixed IDs 1 to 7. Migrations insert them and
                // turn later edits to these values into updates.
                o.HasData(new OrderDetailDisplayFormat { Id=1,Name="Invoice #" },
                          new OrderDetailDisplayFormat { Id=2,Name="Name" },
                          new OrderDetailDisplayFormat { Id=3,Name="Price" },
                          new OrderDetailDisplayFormat { Id=4,Name="Phone" },
                          new OrderDetailDisplayFormat { Id=5,Name="Address" },
                          new OrderDetailDisplayFormat { Id=6,Name="Chickin Time" },
                          new OrderDetailDisplayFormat { Id=7,Name="Cashier" });

            });

            modelBuilder.Entity<BranchOpenDay>(o =>
            {
                o.ToTable("branch_open_day");
                o.HasKey(b => b.Id);
            });

            modelBuilder.Entity<MapperBranch_AdImage>(o =>
            {
                o.ToTable("mapper__branch__ad_image");
                o.HasKey(m => new { m.BranchId, m.ImageId });

                // Each branch–image pair is stored once. The Image navigation has no foreign key
                // named, so EF Core infers it.
                o.HasOne(m => m.Image).WithMany();
            });

            modelBuilder.Entity<TimeRange>(o =>
            {
                o.ToTable("time_range");
                o.HasKey(s => s.Id);
            });

            modelBuilder.Entity<LabelFormat>(o =>
            {
                o.ToTable("label_format");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<KitchenReceipt>(o =>
            {
                o.ToTable("kitchen_receipt");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<Composition>(o =>
            {
                o.ToTable("composition");
                o.HasKey(c => c.ID);

                // The filter hides soft-deleted compositions. A hard delete removes their names
                // and components, and each component removes its cost units in turn.
                o.HasQueryFilter(c => c.IsDeleted == false);

                o.HasMany(c => c.NameList).WithOne().OnDelete(DeleteBehavior.Cascade);

                o.HasMany(c => c.ComponentList).WithOne().OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<CompositionName>(o =>
            {
                o.ToTable("composition_name");
                // One name per language per composition, keyed by (LanguageID, CompositionID).
                o.HasKey(c => new { LanguageID = c.LanguageID, CompositionID = c.CompositionID});
            });

            modelBuilder.Entity<Component>(o=> 
            {
                o.ToTable("component");
                o.HasKey(c => c.Id);

                o.HasMany(x=>x.CostUnits).WithOne().OnDelete(DeleteBehavior.Cascade);

                // InventoryItemID links the component to its inventory item. Soft-deleted
                // inventory items are left out of this navigation by their query filter.
                o.HasOne(c=>c.InventoryItem).WithMany().HasForeignKey(c => c.InventoryItemID);
            });

            modelBuilder.Entity<ComponentCostUnit>(o =>
            {
                o.ToTable("component_cost_unit");
                // One cost unit per component and variant pair.
                o.HasKey(c => new { ComponentId = c.ComponentId, VariantId = c.VariantId});
            });

            modelBuilder.Entity<SyncData>(o =>
            {
                o.ToTable("sync_data");
                o.HasKey(x => x.Id);
            });
            modelBuilder.Entity<SyncDataNew>(o =>
            {
                o.ToTable("sync_records");
                o.HasKey(x => x.Id);
            });
            modelBuilder.Entity<DailySeq>(o =>
            {
                o.ToTable("daily_seq");
                o.HasKey(x => x.Id);

                // Seeds a single row with Id 1 and SeqNumber 0. Migrations compare these fixed
                // values, so changing them in code generates an update of that row.
                o.HasData(new DailySeq { Id = 1, SeqNumber = 0, LastUpdate = DateTime.Parse("2019-05-17 06:00:00") });
            });

            modelBuilder.Entity<CloseOutReportSetting>(o =>
            {
                o.ToTable("close_out_report_setting");
                o.HasKey(c => c.ID);
            });

            modelBuilder.Entity<CardInvoice>(o =>
            {
                o.ToTable("card_invoice");
                o.HasKey(ci => ci.ID);
                o.HasMany(ci => ci.PaymentList).WithOne().OnDelete(DeleteBehavior.Cascade);
                // A card invoice owns its payments and details through convention foreign keys,
                // and both are deleted with it.
                o.HasMany(ci => ci.DetailsList).WithOne().OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<CardInvoiceDetails>(o =>
            {
                o.ToTable("card_invoice_details");
                o.HasKey(cid => cid.ID);
            });

            modelBuilder.Entity<MapperCardInvoice_PaymentType>(o =>
            {
                o.ToTable("mapper__card_invoice__payment_type");
                o.HasKey(mapper => mapper.ID);
            });

            modelBuilder.Entity<CreditCardType>(o =>
            {
                o.ToTable("credit_card_type");
                o.HasKey(c => c.Id);
            });

            modelBuilder.Entity<CardOrder>(o =>
            {
                o.ToTable("card_order");
                o.HasKey(co => co.ID);
                // Details of a card order are deleted with the order.
                o.HasMany(co => co.DetailsList).WithOne().OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<CardOrderDetails>(o =>
            {
                o.ToTable("card_order_details");
                o.HasKey(cod => cod.ID);
            });

            modelBuilder.Entity<Version>(o =>
            {
                o.ToTable("version");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<CloseOutTime>(o =>
            {
                o.ToTable("close_out_time");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<FloorSection>(o =>
            {
                o.ToTable("floor_section");
                o.HasKey(fs => fs.Id);

                // Tables and decorations join their section through SectionId and are deleted
                // together with it.
                o.HasMany(x => x.TableList).WithOne().HasForeignKey(x => x.SectionId).OnDelete(DeleteBehavior.Cascade);
                o.HasMany(x => x.DecorationList).WithOne().HasForeignKey(x => x.SectionId).OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<MapperFloorTable_Order>(o =>
            {
                o.ToTable("mapper__floor_table__order");
                o.HasKey(mapper => new { TableId = mapper.TableId, OrderId = mapper.OrderId });

                // Each table–order pair is stored once. TableId is part of the key, so the
                // FloorTable relation is required and deleting a table removes its mapping rows.
                o.HasOne(x => x.FloorTable).WithMany().HasForeignKey(x => x.TableId);
            });

            modelBuilder.Entity<FloorSectionTableType>(o =>
            {
                o.ToTable("floor_section_table_type");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<FloorSectionDecoration>(o =>
            {
                o.ToTable("floor_section_decoration");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<FloorSectionObjectType>(o =>
            {
                o.ToTable("floor_section_object_type");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<FloorSectionTable>(o =>
            {
                o.ToTable("floor_section_table");
                o.HasKey(x => x.Id);

                // TableTypeId links each floor table to its type row.
                o.HasOne(x => x.TableType).WithMany().HasForeignKey(x => x.TableTypeId);
            });

            modelBuilder.Entity<BatchCloseTime>(o =>
            {
                o.ToTable("batch_close_time");
                o.HasKey(x => x.Id);
            });

            modelBuilder.Entity<MapperPrinter_Language>(o =>
            {
                o.ToTable("mapper__printer__language");
                o.HasKey(x => new { PrinterID = x.PrinterID, LanguageID = x.LanguageID });
            });

            modelBuilder.Entity<MapperPrinter_OrderType>(o =>
            {
                o.ToTable("mapper__printer__order_type");
                // One row per printer and order type pair.
                o.HasKey(x => new { PrinterID = x.PrinterID, OrderTypeID = x.OrderTypeID });
            });

            modelBuilder.Entity<PrinterSetting>(o =>
            {
                o.ToTable("printer_setting");
                // Keyed by BranchID, so each branch has at most one printer setting row.
                o.HasKey(x => x.BranchID);
            });

            modelBuilder.Entity<Suggestions>(o =>
            {
                o.ToTable("suggestions");
                // The key property is ID2.
                o.HasKey(x => x.ID2);
            });

            modelBuilder.Entity<SelfOrderSetting>(o =>
            {
                o.ToTable("selforder_setting");
                // Keyed by CompanyID, so each company has at most one self-order setting row.
                o.HasKey(x => x.CompanyID);
            });

            modelBuilder.Entity<KioskADImage>(o =>
            {
                o.ToTable("selforder_image");
                o.HasKey(x => x.ID);
            });

            modelBuilder.Entity<Printer>(o =>
            {
                o.ToTable("printer");
                o.HasKey(x => x.ID);
                // VirtualReceiptID links a printer to a virtual receipt row, and many printers may
                // share one.
                o.HasOne(x => x.VirtualReceipt).WithMany().HasForeignKey(x => x.VirtualReceiptID);
            });

            modelBuilder.Entity<VirtualReceipt>(o =>
            {
                o.ToTable("virtual_receipt");
                o.HasKey(x => x.ID);
            });

            modelBuilder.Entity<PosHomeSetting>(o =>
            {
                o.ToTable("pos_home_setting");
                o.HasKey(x => x.ID);
            });

            modelBuilder.Entity<Terminal>(o =>
            {
                o.ToTable("terminal");
                o.HasKey(x => x.ID);
            });

            modelBuilder.Entity<SurchargeSetting>(o =>
            {
                o.ToTable("surcharge_setting");
                o.HasKey(x => x.ID);
            });
            
            modelBuilder.Entity<DiscountSetting>(o =>
            {
                o.ToTable("discount_setting");
                o.HasKey(x => x.ID);
            });

            modelBuilder.Entity<MapperDiscountSetting_OrderType>(o =>
            {
                o.ToTable("mapper__discount_setting__order_type");
                // Each discount setting is linked to a given order type once. The three mappings
                // below follow the same pairwise rule for payment types and for surcharge
                // settings.
                o.HasKey(x => new { DiscountSettingId = x.DiscountSettingId, OrderTypeId = x.OrderTypeId });
            });

            modelBuilder.Entity<MapperDiscountSetting_PaymentType>(o =>
            {
                o.ToTable("mapper__discount_setting__payment_type");
                o.HasKey(x => new { DiscountSettingId = x.DiscountSettingId, PaymentTypeId = x.PaymentTypeId });
            });

            modelBuilder.Entity<MapperSurchargeSetting_OrderType>(o =>
            {
                o.ToTable("mapper__surcharge_setting__order_type");
                o.HasKey(x => new { SurchargeSettingId = x.SurchargeSettingId, OrderTypeId = x.OrderTypeId });
            });

            modelBuilder.Entity<MapperSurchargeSetting_PaymentType>(o =>
            {
                o.ToTable("mapper__surcharge_setting__payment_type");
                o.HasKey(x => new { SurchargeSettingId = x.SurchargeSettingId, PaymentTypeId = x.PaymentTypeId });
            });

            modelBuilder.Entity<ScheduledOrder>(o =>
            {
                o.ToTable("scheduled_order");
                // OrderID is both the key and the foreign key, so an order has at most one
                // scheduled row, and a hard delete of the order removes it.
                o.HasKey(x => x.OrderID);

                o.HasOne(x => x.Order).WithMany().HasForeignKey(x => x.OrderID).OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<OnlineOrderPayment>(o =>
            {
                o.ToTable("onlineorder_payment");
                // Keyed by OrderID, so at most one online payment row exists per order. No
                // relation to Order is configured in this block.
                o.HasKey(x => x.OrderID);
            });

            modelBuilder.Entity<TaxSection>(o =>
            {
                o.ToTable("tax_section");
                o.HasKey(x => x.Id);
            });

            // The notification type is mapped directly as an entity, so queries on it return
            // instances of that type.
            modelBuilder.Entity<ValdeTia.DTO.NotificationDTO>(o =>
              {
                  o.ToTable("notification");
                  o.HasKey(x => x.Id);
              });



            modelBuilder.Entity<PaymentPermission>(o =>
            {
                o.ToTable("mapper__staff_type__payment_type");
                // One permission row per staff type and payment type pair.
                o.HasKey(x => new { x.StaffTypeId, x.PaymentTypeId });
            });
        }

        /// <summary>
        /// Only entries that are added or modified are stamped, then the base save writes them in
        /// the same round trip. Unchanged and deleted entries keep their stored LastModified.
        /// </summary>
        public override int SaveChanges()
        {
            
            // Entries() runs change detection first when automatic detection is on, as it is by
            // default. Entities edited in memory without an explicit Update() therefore already
            // show as Modified here.
            foreach (var entry in ChangeTracker.Entries().Where(e => e.State == EntityState.Added || e.State == EntityState.Modified))
            {
                // FindProperty looks the name up in the entity's model metadata and returns null
                // for types that map no LastModified property, so those entries are skipped
                // without error.
                if (entry.Metadata.FindProperty("LastModified") != null)
                {
                    // DateTime.Now is the local time of the machine running the code, not UTC.
                    // Setting CurrentValue on a Modified entry also marks the property modified,
                    // so the UPDATE includes it. For example, editing a customer's name on a type
                    // that maps LastModified writes both the name and the new stamp.
                    entry.Property("LastModified").CurrentValue = DateTime.Now;
                }
            }
            return base.SaveChanges();
        }
    }
}
