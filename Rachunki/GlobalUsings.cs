// Te same słowniki i nazwy kolumn są w plikach używane także bez nazwy klasy
global using static AppSettings;
global using static EnumTexts;
global using ReportScope = DbSchema.ReportScope;
