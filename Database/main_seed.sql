-- Seed rows the program needs to start and show its menus: module menus, db_version, one company with
-- its settings rows, one user and the number series. Plain INSERTs, loaded after main_schema.sql.
-- Login: user "admin", password "landaro" (stored as a BCrypt hash, as the login form checks it).

-- Module menus: one group per module, five sub-groups (MenuDailyTypes), items keyed by the
-- ItemNameInCode values the <Module>MenuClicked dispatchers switch on. LKey is "MainModule|ModulePosition".
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (0, N'Finans', N'Finance', N'Finans', 1, 1, N'0', N'0|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (1, N'Salg', N'Sales', N'Salg', 1, 0, N'1', N'1|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (2, N'Køb', N'Purchase', N'Køb', 1, 0, N'2', N'2|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (3, N'Lager', N'Inventory', N'Lager', 1, 0, N'3', N'3|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (4, N'Arbejdsordre', N'Work order', N'Arbejdsordre', 1, 0, N'4', N'4|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (5, N'Projekt', N'Project', N'Projekt', 1, 0, N'5', N'5|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (6, N'Produktion', N'Production', N'Produktion', 1, 0, N'6', N'6|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (7, N'Dallelix', N'POS', N'Dallelix', 1, 0, N'4', N'7|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (8, N'CRM', N'CRM', N'CRM', 1, 0, N'8', N'8|0');
GO
INSERT INTO [dbo].[Modules] ([Module_Id], [Module_Caption], [Module_Key], [Module_ToolTip], [Module_Visible], [Module_expanded], [Module_License], [Lkey]) VALUES (9, N'System', N'Settings', N'System', 1, 0, N'9', N'9|0');
GO

INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (0, 0, N'Dagligt', 0, 0, 0, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (0, 1, N'Kartotek', 1, 1, 0, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (0, 2, N'Udskrifter', 2, 2, 0, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (0, 3, N'Periodisk', 3, 3, 0, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (0, 4, N'Tilpasning', 4, 4, 0, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (1, 0, N'Dagligt', 0, 0, 1, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (1, 1, N'Kartotek', 1, 1, 1, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (1, 2, N'Udskrifter', 2, 2, 1, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (1, 3, N'Periodisk', 3, 3, 1, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (1, 4, N'Tilpasning', 4, 4, 1, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (2, 0, N'Dagligt', 0, 0, 2, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (2, 1, N'Kartotek', 1, 1, 2, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (2, 2, N'Udskrifter', 2, 2, 2, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (2, 3, N'Periodisk', 3, 3, 2, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (2, 4, N'Tilpasning', 4, 4, 2, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (3, 0, N'Dagligt', 0, 0, 3, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (3, 1, N'Kartotek', 1, 1, 3, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (3, 2, N'Udskrifter', 2, 2, 3, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (3, 3, N'Periodisk', 3, 3, 3, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (3, 4, N'Tilpasning', 4, 4, 3, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (4, 0, N'Dagligt', 0, 0, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (4, 1, N'Kartotek', 1, 1, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (4, 2, N'Udskrifter', 2, 2, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (4, 3, N'Periodisk', 3, 3, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (4, 4, N'Tilpasning', 4, 4, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (5, 0, N'Dagligt', 0, 0, 5, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (5, 1, N'Kartotek', 1, 1, 5, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (5, 2, N'Udskrifter', 2, 2, 5, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (5, 3, N'Periodisk', 3, 3, 5, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (5, 4, N'Tilpasning', 4, 4, 5, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (6, 0, N'Dagligt', 0, 0, 6, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (6, 1, N'Kartotek', 1, 1, 6, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (6, 2, N'Udskrifter', 2, 2, 6, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (6, 3, N'Periodisk', 3, 3, 6, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (6, 4, N'Tilpasning', 4, 4, 6, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (7, 0, N'Dagligt', 0, 0, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (7, 1, N'Kartotek', 1, 1, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (7, 2, N'Udskrifter', 2, 2, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (7, 3, N'Periodisk', 3, 3, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (7, 4, N'Tilpasning', 4, 4, 4, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (8, 0, N'Dagligt', 0, 0, 8, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (8, 1, N'Kartotek', 1, 1, 8, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (8, 2, N'Udskrifter', 2, 2, 8, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (8, 3, N'Periodisk', 3, 3, 8, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (8, 4, N'Tilpasning', 4, 4, 8, 0);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (9, 0, N'Dagligt', 0, 0, 9, 1);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (9, 1, N'Kartotek', 1, 1, 9, 1);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (9, 2, N'Udskrifter', 2, 2, 9, 1);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (9, 3, N'Periodisk', 3, 3, 9, 1);
GO
INSERT INTO [dbo].[Module_Groups] ([Module_id], [Module_Grp_id], [Modulegroup], [ImageIndex], [SelectedImageIndex], [Mainmodule], [System]) VALUES (9, 4, N'Tilpasning', 4, 4, 9, 1);
GO

INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (0, 0, 1, N'Kassekladder', N'Kassekladder', 0, 0, 0, 0, 0, NULL, 0, N'0|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (0, 1, 2, N'Kontoplan', N'Kontoplan', 0, 0, 0, 0, 0, NULL, 0, N'0|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 0, 1, N'Salgsordre', N'Salgsordre', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 0, 2, N'Abonnementskørsel', N'Abonnementskørsel', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 0, 3, N'Rente / rykker', N'Rente / rykker', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 0, 4, N'Elevkartotek', N'Elevkartotek', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 0, 5, N'Søg i salg', N'Søg i salg', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 1, 6, N'Debitorer', N'Debitorer', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 1, 7, N'Abonnementer', N'Abonnementer', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 1, 8, N'Salgsordre arkiv', N'SalesOrderArchive', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 1, 9, N'Bogførte salgsordre', N'Bogførte salgsordre', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 10, N'Kontoudtog', N'Kontoudtog', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 11, N'Aldersopdelt', N'Aldersopdelt', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 12, N'Forfaldsliste', N'Forfaldsliste', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 13, N'Saldoliste', N'Saldoliste', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 14, N'Debitor salg pr. mdr.', N'Debitor salg pr. mdr.', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 15, N'Igangværende pr. dato', N'Igangværende pr. dato', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 16, N'Ordreoversigt', N'Ordreoversigt', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 17, N'Omsætningsliste', N'Omsætningsliste', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 2, 18, N'Salgsjournal', N'Salgsjournal', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 3, 19, N'Avance', N'Avance', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 3, 20, N'Faktura import', N'Faktura import', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 3, 21, N'Massefakturering', N'MassInvoicing', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 3, 22, N'Prisrabat', N'Prisrabat', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 3, 23, N'Samlefaktura', N'Samlefaktura', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 24, N'Abonnement typer', N'Abonnement typer', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 25, N'Avancegrupper', N'Avancegrupper', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 26, N'Debitorgrupper', N'Debitorgrupper', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 27, N'Faktura Import', N'Faktura Import', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 28, N'Indbetalings måder', N'Indbetalings måder', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 29, N'Leverings måder', N'Leverings måder', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 30, N'OIO salg', N'OIO salg', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 31, N'Rabatgrupper', N'Rabatgrupper', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 32, N'Rykkertekster', N'Rykkertekster', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (1, 4, 33, N'Salg Priskoder', N'Salg Priskoder', 0, 0, 1, 0, 0, NULL, 0, N'1|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (2, 0, 1, N'Købsordre', N'Købsordre', 0, 0, 2, 0, 0, NULL, 0, N'2|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (2, 1, 2, N'Bogførte købsordre', N'Bogførte købsordre', 0, 0, 2, 0, 0, NULL, 0, N'2|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (2, 1, 3, N'Kreditorer', N'Kreditorer', 0, 0, 2, 0, 0, NULL, 0, N'2|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 0, 1, N'Lagerkladder', N'Lagerkladder', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 1, 2, N'Produkter', N'Produkter', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 3, N'Beholdning/Værdi', N'Beholdning/Værdi', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 4, N'Beholdning/Værdi pr. gruppe', N'Beholdning/Værdi pr. gruppe', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 5, N'Beholdning/Værdi pr. gruppe (dato)', N'Beholdning/Værdi pr. gruppe (dato)', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 6, N'Lagerbeholdning', N'Lagerbeholdning', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 7, N'Prisliste pr. gruppe (Standard)', N'Prisliste pr. gruppe (Standard)', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 8, N'Prisliste pr. gruppe (Pr. Priskode)', N'Prisliste pr. gruppe (Pr. Priskode)', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 9, N'Salgsstatistik (Kvartalsvis)', N'Salgsstatistik (Kvartalsvis)', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 2, 10, N'Salgsstatistik pr. vare', N'ProductSalesStatistics', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 11, N'Behovsberegning', N'Behovsberegning', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 12, N'Efterberegn beholdning', N'Efterberegn beholdning', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 13, N'Efterberegn styklister', N'Efterberegn styklister', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 14, N'Lageroptælling', N'Lageroptælling', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 15, N'Lagerkladde import', N'Lagerkladde import', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 16, N'Lagersted opgørelse', N'Lagersted opgørelse', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 17, N'Prisopdatering', N'Prisopdatering', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 3, 18, N'Vareimport', N'ProductImport', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 19, N'Avancegrupper', N'Avancegrupper', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 20, N'Lagerkladde Import', N'Lagerkladde Import', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 21, N'Lageroptælling', N'Lageroptælling', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 22, N'Lagersteder', N'Lagersteder', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 23, N'Lokationer', N'Lokationer', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 24, N'Vareimport', N'ProductImport', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 25, N'Rabatgrupper', N'Rabatgrupper', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 26, N'Statistik grupper', N'Statistik grupper', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 27, N'Varegrupper', N'ProductGroups', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (3, 4, 28, N'Varekategorier', N'ProductCategories', 0, 0, 3, 0, 0, NULL, 0, N'3|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 0, 1, N'Arbejdsordre', N'Arbejdsordre', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 0, 2, N'Kalender', N'Kalender', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 0, 3, N'Medarbejderkladde', N'Medarbejderkladde', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 0, 4, N'Service kald', N'Service kald', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 0, 5, N'Søg i arbejdsordre', N'Søg i arbejdsordre', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 0, 6, N'Arbejdsordre overblik', N'work order overview', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 1, 7, N'Arbejdsordre arkiv', N'Arbejdsordre arkiv', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 1, 8, N'Service kartotek', N'Service kartotek', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 2, 9, N'Arbejdsordre oversigt', N'Arbejdsordre oversigt', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 2, 10, N'Dækningsbidrag', N'Dækningsbidrag', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 2, 11, N'Medarbejder oversigt', N'Medarbejder oversigt', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 3, 12, N'Færdigmeld arbejdsordrer', N'MassFinishWorkorders', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 4, 13, N'Arbejdsordre typer', N'Arbejdsordre typer', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 4, 14, N'Interne typer', N'Interne typer', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 4, 15, N'Medarbejderkladder', N'Medarbejderkladder', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (4, 4, 16, N'Service typer', N'Service typer', 0, 0, 4, 0, 0, NULL, 0, N'4|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (6, 0, 1, N'Produktioner', N'Produktioner', 0, 0, 6, 0, 0, NULL, 0, N'6|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (6, 1, 2, N'Produktions arkiv', N'Produktions arkiv', 0, 0, 6, 0, 0, NULL, 0, N'6|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (6, 2, 3, N'MPS Oversigt', N'MPS Oversigt', 0, 0, 6, 0, 0, NULL, 0, N'6|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (6, 4, 4, N'Varianter (MPS)', N'Varianter (MPS)', 0, 0, 6, 0, 0, NULL, 0, N'6|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (6, 4, 5, N'Variant typer (MPS)', N'Variant typer (MPS)', 0, 0, 6, 0, 0, NULL, 0, N'6|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 0, 1, N'Dallelix Kasse', N'Dallelix Kasse', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 0, 2, N'Kasseopgørelse', N'Kasseopgørelse', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 1, 3, N'Historik optælling', N'Historik optælling', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 1, 4, N'Historik salg', N'Historik salg', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 2, 5, N'Bonér', N'Bonér', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 3, 6, N'Terminal administration', N'Terminal administration', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 3, 7, N'Terminal luk', N'Terminal luk', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 3, 8, N'Terminal luk nulstil', N'Terminal luk nulstil', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 3, 9, N'Terminal åben', N'Terminal åben', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 4, 10, N'Betalings årsager', N'Betalings årsager', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 4, 11, N'Betalingstyper', N'Betalingstyper', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 4, 12, N'Dallelix', N'Dallelix', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (7, 4, 13, N'Kasse', N'Kasse', 0, 0, 4, 0, 0, NULL, 0, N'7|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (8, 0, 1, N'CRM Aktiviteter', N'CRM Aktiviteter', 0, 0, 8, 0, 0, NULL, 0, N'8|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (8, 1, 2, N'CRM kontakter', N'CRM kontakter', 0, 0, 8, 0, 0, NULL, 0, N'8|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (8, 4, 3, N'CRM Aktivitetstyper', N'CRM Aktivitetstyper', 0, 0, 8, 0, 0, NULL, 0, N'8|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (8, 4, 4, N'CRM Handlingstyper', N'CRM Handlingstyper', 0, 0, 8, 0, 0, NULL, 0, N'8|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (8, 4, 5, N'CRM Jobbeskrivelse', N'CRM Jobbeskrivelse', 0, 0, 8, 0, 0, NULL, 0, N'8|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (8, 4, 6, N'CRM Nøgleord', N'CRM Nøgleord', 0, 0, 8, 0, 0, NULL, 0, N'8|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 0, 1, N'Brugere', N'Brugere', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 0, 2, N'Firmaoplysninger', N'Firmaoplysninger', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 3, N'Afdelinger', N'Afdelinger', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 4, N'Betalingsbetingelser', N'Betalingsbetingelser', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 5, N'Byer / postnr', N'Byer / postnr', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 6, N'Dimensioner', N'Dimensioner', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 7, N'Faste tekster', N'Faste tekster', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 8, N'Købskontering', N'Købskontering', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 9, N'Lande', N'Lande', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 10, N'Medarbejdere', N'Medarbejdere', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 11, N'Medarbejdergrupper', N'EmployeeGroups', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 12, N'Momskoder', N'Momskoder', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 13, N'Nummerserier', N'Nummerserier', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 14, N'Salgskontering', N'Salgskontering', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 15, N'Dokumentskabeloner', N'DocTemplates', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 16, N'Timetyper', N'Timetyper', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 1, 17, N'Valuta', N'Valuta', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 2, 18, N'Balance', N'Balance', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 2, 19, N'Bilag', N'Bilag', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 2, 20, N'Egne', N'Egne', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 2, 21, N'System', N'System', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 3, 22, N'Data import', N'Data import', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 3, 23, N'Data mellem regnskaber', N'Data mellem regnskaber', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 4, 24, N'Indstillinger', N'Landaro settings', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 4, 25, N'Landaro2Reeft stamdata', N'Landaro2Reeft stamdata', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 4, 26, N'Integration', N'Integration', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 4, 27, N'Data import', N'Data import', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO
INSERT INTO [dbo].[Module_Items] ([Module_Id], [ModuleGroup_Id], [ModuleItem_Id], [ItemName], [ItemNameInCode], [ImageIndex], [SelectedImageIndex], [MainModule], [ModulePosition], [System], [RunActionName], [RunAction], [LKey]) VALUES (9, 4, 28, N'Mail service', N'Mail service', 0, 0, 9, 0, 1, NULL, 0, N'9|0');
GO

-- Database version (read at every start; no update running).
INSERT INTO [dbo].[db_version] ([version], [last_update], [version_col_1], [version_col_2], [version_col_3], [version_col_4], [version_update_from], [version_db], [app_update_has_run], [app_update_is_running], [latest_landaro_version]) VALUES (N'2.0.0.1', '2026-01-01T00:00:00', 2, 0, 0, 1, N'2.0.0.1', N'2.0.0.1', 0, 0, N'2.0.0.1');

GO
-- One company (id 1) and its settings rows.
INSERT INTO [dbo].[Companies] ([NAME], [guid]) VALUES (N'Demo ApS', '6f1c2f7e-3b1a-4c55-9a51-1d2b3c4d5e6f');
GO
INSERT INTO [dbo].[FIRMINFO] ([Company], [Navn], [Adresse1], [PostNr], [Bynavn], [Land], [Telefon], [CvrNr], [Valuta], [StdMomsKode], [Email], [tax_code]) VALUES (1, N'Demo ApS', N'Hovedgaden 1', N'8000', N'Aarhus C', N'Danmark', N'12345678', N'12345678', N'DKK', 1, N'info@demo.example', 1);
GO
INSERT INTO [dbo].[AccountYear] ([Company], [StartDate], [EndDate], [BookDateStart], [BookDateEnd], [ClosedYear]) VALUES (1, '2026-01-01T00:00:00', '2026-12-31T00:00:00', '2026-01-01T00:00:00', '2026-12-31T00:00:00', 0);
GO
INSERT INTO [dbo].[VALUTA] ([Company], [Valuta], [Kurs], [Beskrivelse], [VarePrisIValuta]) VALUES (1, N'DKK', 100, N'Danske kroner', 0);
GO
INSERT INTO [dbo].[KONTMOMS] ([Company], [Valuta], [Nr], [Tekst], [MomsPct], [IndgåendeFinansNr], [UdgåendeFinansNr]) VALUES (1, N'DKK', 1, N'Moms 25%', 25, N'14200', N'14100');
GO
INSERT INTO [dbo].[tax_code] ([Company], [vat_code_txt], [vat_account], [vat_rate], [vat_free_rate], [vat_type], [vat_short_code], [vat_in_report], [id], [is_active], [vat_geographic], [vat_import_offset_in_report], [vat_product_service], [vat_rubric_in_report], [api_id]) VALUES (1, N'Salgsmoms 25%', N'14100', 25, 0, 1, N'S25', 1, 1, 1, 0, 0, 0, 0, '0b6d1e52-7c1e-4d4f-8a7e-2f1d3c4b5a60');
GO
INSERT INTO [dbo].[BETALBET] ([Company], [Nr], [Tekst], [Løbende], [Dage], [RabatPct], [RespitDage], [LbRespit], [ImmediatePayment], [api_id]) VALUES (1, 1, N'Netto 8 dage', 0, 8, 0, 0, 0, 0, '1c9e7a40-2b5d-4e8f-9a1b-3c4d5e6f7a81');
GO
INSERT INTO [dbo].[DEBGRP] ([GruppeNr], [Company], [Navn]) VALUES (1, 1, N'Kunder');
GO
INSERT INTO [dbo].[KREGRP] ([Company], [GruppeNr], [Navn]) VALUES (1, 1, N'Leverandører');
GO
INSERT INTO [dbo].[VARGRP] ([Company], [GruppeNr], [Navn], [Avance], [Id], [api_id]) VALUES (1, 1, N'Varer', 0, 1, '2d8f6b31-4c7e-4a9d-8b2c-4e5f6a7b8c92');
GO
INSERT INTO [dbo].[InvenLocation] ([Company], [LocationName], [c_date], [c_by]) VALUES (1, N'Hovedlager', '2026-01-01T00:00:00', 1);
GO
INSERT INTO [dbo].[Countries] ([Country_ShortName], [Name], [OrgName], [Language_ShortName], [Currency_ShortName], [IsEnable], [ContinentName], [is_eu_member]) VALUES (N'DK', N'Danmark', N'Denmark', N'da', N'DKK', 1, N'Europe', 1);
GO
INSERT INTO [dbo].[Countries_Currency] ([Currency_ShortName], [Name], [Symbol], [Rate], [IsEnable]) VALUES (N'DKK', N'Danske kroner', N'kr.', 100, 1);
GO
INSERT INTO [dbo].[Countries_Language] ([Language_ShortName], [Name], [IsEnable], [Landaro_System]) VALUES (N'da', N'Dansk', 1, 1);
GO
INSERT INTO [dbo].[ZIP] ([PostNr], [By], [IsEnable]) VALUES (N'8000', N'Aarhus C', 1);

GO
-- Number series of company 1 (Bilag holds the next number to give; NummerSerie_Next_No gives it and adds one).
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Salgsordre', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'tilbud', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'ordre', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'følgeseddel', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Faktura', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Proforma', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Opgave', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Temp', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Subscription', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Abonnement', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Proj', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'PosGaveKort', 1, NULL, N'Salg');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Købsordre', 1, NULL, N'Køb');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Rekvisition', 1, NULL, N'Køb');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Forespørgsel', 1, NULL, N'Køb');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Følgeseddel', 1, NULL, N'Køb');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Faktura', 1, NULL, N'Køb');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Temp', 1, NULL, N'Køb');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Temp', 1, NULL, N'Købsordre');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Arbejdsordre', 1, NULL, N'Arbejdsordre');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Service', 1, NULL, N'Arbejdsordre');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Vare', 1, NULL, N'Lager');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Gavekort', 1, NULL, N'Dallelix');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Kassekladde', 1, NULL, N'Finans');
GO
INSERT INTO [dbo].[NummerSerie] ([Company], [SerieNavn], [Bilag], [Type], [Modul]) VALUES (1, N'Kassekladeid', 1, NULL, N'Finans');
GO

INSERT INTO [dbo].[Bilag] ([Name], [Bilag]) VALUES (N'PosBon', 0);
GO

-- One employee and one user to log in with (user "admin", password "landaro"; role 0 = administrator).
INSERT INTO [dbo].[Medarbejder] ([Company], [Username], [Name], [IsActive], [Initials], [user_id]) VALUES (1, 'admin', 'Administrator', 1, 'ADM', 1);
GO
INSERT INTO [dbo].[AppUsers] ([Loginname], [Password], [Name], [InUse], [UserRole], [ActiveCompany], [LastAccess], [UseDebitCredit], [UseOldForm], [MedarbejderId], [ShowUpdateLogin], [show_user_info_at_start], [AcceptGDPR], [run_bg_tasks], [included]) VALUES (N'admin', N'$2a$10$ddW8vZi9sZOOlygSbUKFeetygcPM/INz0yk7glhNPFR4RQ03qWLIm', N'Administrator', 0, N'0', 1, '2026-01-01T00:00:00', 0, 0, 1, 0, 0, 1, 0, 1);
GO

-- Ribbons of the customer setup screens; MenuClass.CreateTab builds a screen's ribbon from these rows by its form name.
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('DebIndbetaling', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'DebIndbetaling', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'DebIndbetaling';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'DebIndbetaling', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebIndbetaling';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'DebIndbetaling', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebIndbetaling';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'DebIndbetaling', 0, 0, N'delete', N'Slet', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebIndbetaling';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'DebIndbetaling', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebIndbetaling';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'DebIndbetaling', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebIndbetaling';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 5, 'DebIndbetaling', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebIndbetaling';
GO
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('DebitorRykkerText', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'DebitorRykkerText', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'DebitorRykkerText';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'DebitorRykkerText', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebitorRykkerText';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'DebitorRykkerText', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebitorRykkerText';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'DebitorRykkerText', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebitorRykkerText';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'DebitorRykkerText', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'DebitorRykkerText';
GO
-- Ribbon of the subscription card (form key AbbKart): its header and line tools.
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('AbbKart', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'AbbKart', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'AbbKart';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'AbbKart', 0, 0, N'search', N'Søg', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'AbbKart', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'AbbKart', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'AbbKart', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'AbbKart', 0, 0, N'cancel', N'Annuller', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 5, 'AbbKart', 0, 0, N'addline', N'Tilføj linje', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 6, 'AbbKart', 0, 0, N'editline', N'Ret linje', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 7, 'AbbKart', 0, 0, N'deleteline', N'Slet linje', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 8, 'AbbKart', 0, 0, N'saveline', N'Gem linje', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 9, 'AbbKart', 0, 0, N'cancelline', N'Annuller linje', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 10, 'AbbKart', 0, 0, N'refresh', N'Opdater', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 11, 'AbbKart', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AbbKart';
GO
-- Ribbons of the users screen (form key AppUsers) and the settings screen.
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('AppUsers', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'AppUsers', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'AppUsers';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'AppUsers', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'AppUsers', 0, 0, N'edit', N'Rediger', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'AppUsers', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'AppUsers', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'AppUsers', 0, 0, N'delete', N'Slet', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 5, 'AppUsers', 0, 0, N'refresh', N'Opdater', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 6, 'AppUsers', 0, 0, N'template', N'Skabeloner', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 7, 'AppUsers', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'AppUsers';
GO
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('landaro_settings_form', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'landaro_settings_form', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'landaro_settings_form';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'landaro_settings_form', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'landaro_settings_form';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'landaro_settings_form', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'landaro_settings_form';
GO

-- Ribbon of the product groups screen (VareGrupper); its Load and tool handlers name these tools.
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('VareGrupper', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'VareGrupper', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'VareGrupper';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'VareGrupper', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'VareGrupper', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'VareGrupper', 0, 0, N'delete', N'Slet', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'VareGrupper', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'VareGrupper', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 5, 'VareGrupper', 0, 0, N'export', N'Eksport', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 6, 'VareGrupper', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareGrupper';
GO
-- Ribbons of the employee and time type screens (Medarbejdere, Timetyper).
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('Medarbejdere', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'Medarbejdere', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'Medarbejdere';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'Medarbejdere', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'Medarbejdere';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'Medarbejdere', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'Medarbejdere';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'Medarbejdere', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'Medarbejdere';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'Medarbejdere', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'Medarbejdere';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'Medarbejdere', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'Medarbejdere';
GO
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('TimeEntryTypes', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'TimeEntryTypes', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'TimeEntryTypes';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'TimeEntryTypes', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'TimeEntryTypes';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'TimeEntryTypes', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'TimeEntryTypes';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'TimeEntryTypes', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'TimeEntryTypes';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'TimeEntryTypes', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'TimeEntryTypes';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'TimeEntryTypes', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'TimeEntryTypes';
GO
-- Ribbons of the import screens (form key VareImportLev: the import runs on add) and their setup screens (VareImportLevDef).
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('VareImportLev', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'VareImportLev', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'VareImportLev';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'VareImportLev', 0, 0, N'add', N'Importer', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLev';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'VareImportLev', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLev';
GO
INSERT INTO [dbo].[ToolRibbonTab] ([ToolRibbonTab_Form], [ToolRibbonTab_Position], [ToolRibbonTab_Key], [ToolRibbonTab_Caption]) VALUES ('VareImportLevDef', 0, N'tab_edit', N'Rediger');
GO
INSERT INTO [dbo].[ToolRibbonGroup] ([ToolRibbonGroup_TabID], [ToolRibbonGroup_Enable], [ToolRibbonGroup_Position], [ToolRibbonGroup_Form], [ToolRibbonGroup_Key], [ToolRibbonGroup_Caption]) SELECT [ToolRibbonTab_ID], 1, 0, 'VareImportLevDef', N'grp_edit', N'Rediger' FROM [dbo].[ToolRibbonTab] WHERE [ToolRibbonTab_Form] = 'VareImportLevDef';
GO
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 0, 'VareImportLevDef', 0, 0, N'add', N'Tilføj', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 1, 'VareImportLevDef', 0, 0, N'edit', N'Ret', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 2, 'VareImportLevDef', 0, 0, N'save', N'Gem', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 3, 'VareImportLevDef', 0, 0, N'cancel', N'Fortryd', 0, 0, 0, N'', 0, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 4, 'VareImportLevDef', 0, 0, N'delete', N'Slet', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 5, 'VareImportLevDef', 0, 0, N'refresh', N'Opdater', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 6, 'VareImportLevDef', 0, 0, N'file_definition', N'Fildefinition', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
INSERT INTO [dbo].[ToolRibbonTool] ([ToolRibbonTool_GroupID], [ToolRibbonTool_Position], [ToolRibbonTool_Form], [ToolRibbonTool_ToolType], [ToolRibbonTool_PopUp], [ToolRibbonTool_Key], [ToolRibbonTool_Caption], [ToolRibbonTool_Image], [ToolRibbonTool_NewGroup], [ToolRibbonTool_Size], [ToolRibbonTool_ToolTip], [ToolRibbonTool_Enable], [ToolRibbonTool_Shortcut], [ToolRibbonTool_ImageName], [ToolRibbonTool_SizeText], [ToolRibbonTool_AppMenu]) SELECT [ToolRibbonGroup_ID], 7, 'VareImportLevDef', 0, 0, N'exitform', N'Luk', 0, 0, 0, N'', 1, N'', N'', N'', 0 FROM [dbo].[ToolRibbonGroup] WHERE [ToolRibbonGroup_Form] = 'VareImportLevDef';
GO
