-- The GST summaries' procedures. A line is a BranchSalePurchase2 row of a BranchSalepurchase1 bill dated in
-- the range: taxable value NetAmt, transaction value NetAmt + TaxAmt, rate GSTPer; the party's GSTIN
-- ('' for a counter sale or a party without one: B2C) and state come from AdminAcm.

-- The lines of the bills that @filter picks, with CustomerBillingGSTIN, the given @cols, ItemTaxableValue and
-- TotalTransactionValue; @condition may name BranchSalepurchase1, BranchSalepurchase2 and BranchMaster.
create procedure proc_branchgstlines @cols nvarchar(max), @filter nvarchar(max), @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @sql nvarchar(max) = N'select isnull(AdminAcm.GSTIN, '''') as CustomerBillingGSTIN, ' + @cols
        + N', BranchSalepurchase2.NetAmt as ItemTaxableValue, BranchSalepurchase2.NetAmt + BranchSalepurchase2.TaxAmt as TotalTransactionValue'
        + N' from BranchSalepurchase1 join BranchSalepurchase2 on BranchSalepurchase2.mDay = BranchSalepurchase1.mDay'
        + N' and BranchSalepurchase2.Vtype = BranchSalepurchase1.Vtyp and BranchSalepurchase2.Vno = BranchSalepurchase1.Vno'
        + N' join BranchMaster on BranchMaster.BranchCode = BranchSalepurchase1.mDay'
        + N' left join AdminAcm on AdminAcm.code = BranchSalepurchase1.Acno'
        + N' where ' + @filter + N' and BranchSalepurchase1.Vdt between @dtfrom and @dtto ' + @condition
        + N' order by BranchSalepurchase1.Vdt, BranchSalepurchase1.Vno'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
-- Sale (SB) lines; InvoiceNo is the bill's series and number.
create procedure proc_getbranchsalegstsummry @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchgstlines N'BranchSalepurchase1.Vtyp + convert(varchar(20), BranchSalepurchase1.Vno) as InvoiceNo',
    N'BranchSalepurchase1.trntype = ''SB''', @dtfrom, @dtto, @condition
GO
-- Purchase (PB) lines with the supplier's bill number.
create procedure proc_getbranchpurgstsummry @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchgstlines N'BranchSalepurchase1.PBillNo', N'BranchSalepurchase1.trntype = ''PB''', @dtfrom, @dtto, @condition
GO
-- Credit and debit note lines: the note's date, number and type (C/D), the invoice it is against,
-- the party's state, the rate and the branch.
create procedure proc_getbranchcrdrgstsummry @dtfrom date, @dtto date, @condition varchar(max)
as
exec proc_branchgstlines N'BranchSalepurchase1.Vdt as CreditDebitDate, BranchSalepurchase1.Vtyp + convert(varchar(20), BranchSalepurchase1.Vno) as CreditDebitNo,
    BranchSalepurchase1.CrDrType as CreditDebitNoteType, BranchSalepurchase1.RefBillDt as InvoiceDate, BranchSalepurchase1.RefBillNo as InvoiceNo,
    isnull(AdminAcm.State, '''') as StatePlaceofsupply, BranchSalepurchase2.GSTPer as GstTaxRate, BranchMaster.Name as BranchName',
    N'BranchSalepurchase1.CrDrType in (''C'', ''D'')', @dtfrom, @dtto, @condition
GO
-- Per GST rate (a TOTAL row first): taxable value and GST of sales (SB) and purchases (PB), and the net GST
-- (sales' less purchases').
create procedure proc_getbranchgstbreakup @dtfrom date, @dtto date, @condition varchar(max)
as
begin
    set nocount on
    declare @lines nvarchar(max) = N'select BranchSalepurchase2.GSTPer as Rate,'
        + N' case when BranchSalepurchase1.trntype = ''SB'' then BranchSalepurchase2.NetAmt else 0 end as SaleTaxable,'
        + N' case when BranchSalepurchase1.trntype = ''SB'' then BranchSalepurchase2.TaxAmt else 0 end as SaleGST,'
        + N' case when BranchSalepurchase1.trntype = ''PB'' then BranchSalepurchase2.NetAmt else 0 end as PurchaseTaxable,'
        + N' case when BranchSalepurchase1.trntype = ''PB'' then BranchSalepurchase2.TaxAmt else 0 end as PurchaseGST'
        + N' from BranchSalepurchase1 join BranchSalepurchase2 on BranchSalepurchase2.mDay = BranchSalepurchase1.mDay'
        + N' and BranchSalepurchase2.Vtype = BranchSalepurchase1.Vtyp and BranchSalepurchase2.Vno = BranchSalepurchase1.Vno'
        + N' join BranchMaster on BranchMaster.BranchCode = BranchSalepurchase1.mDay'
        + N' where BranchSalepurchase1.trntype in (''SB'', ''PB'') and BranchSalepurchase1.Vdt between @dtfrom and @dtto ' + @condition,
        @sums nvarchar(max) = N' isnull(sum(SaleTaxable), 0) as SaleTaxable, isnull(sum(SaleGST), 0) as SaleGST,'
        + N' isnull(sum(PurchaseTaxable), 0) as PurchaseTaxable, isnull(sum(PurchaseGST), 0) as PurchaseGST'
    declare @sql nvarchar(max) = N'select GSTRate, SaleTaxable, SaleGST, PurchaseTaxable, PurchaseGST, SaleGST - PurchaseGST as NetGST from ('
        + N'select 0 as Ord, 0 as Rate, ''TOTAL'' as GSTRate,' + @sums + N' from (' + @lines + N') t'
        + N' union all select 1, Rate, convert(varchar(10), Rate),' + @sums + N' from (' + @lines + N') t group by Rate) x order by Ord, Rate'
    exec sp_executesql @sql, N'@dtfrom date, @dtto date', @dtfrom, @dtto
end
GO
