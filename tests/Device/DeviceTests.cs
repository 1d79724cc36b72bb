/*
 * Checks the device formula's condition evaluation and the workflow save against the database that
 * the test host provides. xUnit builds a new class instance for each test, so each test starts its
 * own host, signs in user 11 at center 3, and stops the host in Dispose. The condition test seeds
 * category and product rows, then evaluates one AND condition through three event kinds. The save
 * test fills an in-memory IWorkflowSaveData, runs WorkflowSaveManager twice, and reads the results
 * back with SQL and through the repositories. The user-list changes it saves are DispatchProxy
 * objects that answer property getters from a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TaltaTor.Core.Data;
using ValvaRex.Device.Workflow.Contracts.Implementations.Repositories;
using ValvaRex.Device.Workflow.Save;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Tests.Core;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Save;
using Xunit;
using Dto = ValvaRex.Device.Workflow.Contracts.Implementations.DTO;
using DeviceFormula = ValvaRex.Device.Workflow.Contracts.Implementations.Formula.Formula;

// App.Instance is process-wide: tests that set it must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValvaRex.Tests.Device
{
    /// <summary>
    /// The device repositories (005) and the save (006) on a real SQLite file made from the schema.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// The host returned by CoreTestHost.Start. Its Db seeds rows and checks results, and
        /// Dispose hands it back to Stop.
        /// </summary>
        private readonly TestApp _App;

        public DeviceTests()
        {
            _App = CoreTestHost.Start();
            // User 11 and center 3 match the Dto.User and Dto.Center given to the formula, the
            // IdUser and IdCenter defaults of SaveData, and the center 3 used in the seeded rows.
            CoreTestHost.SignIn(11, 3);
        }

        public void Dispose()
        {
            CoreTestHost.Stop(_App);
        }

        [Fact]
        public void ConditionFormulaChecksVariablesAndProductCategory()
        {
            // cat is the category coded GOLD, inCat is a product linked to it, and outCat is a
            // product with no category link.
            Guid cat = Guid.NewGuid(), inCat = Guid.NewGuid(), outCat = Guid.NewGuid();
            // The filter in the condition matches a category by its text, so this row's
            // CD_CATEGORY has to be 'GOLD'.
            _App.Db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO CAT_CATEGORIES (UI_SYNC, ID_CENTER, CD_CATEGORY) VALUES (?, 3, 'GOLD')", cat));
            // Only inCat gets a CAT_PRODUCTS link to cat, so only inCat counts as a GOLD product.
            _App.Db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO CAT_PRODUCTS (UI_SYNC, UI_PRODUCT, UI_CATEGORY) VALUES (?, ?, ?)", Guid.NewGuid(), inCat, cat));
            // Both products get an enabled product row, a revision and a current-revision pointer.
            // The category link is then the only difference between them.
            foreach (Guid p in new[] { inCat, outCat })
            {
                Guid rev = Guid.NewGuid();
                _App.Db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO ARC05_PRODUCTS (UI_SYNC, ID_MAIN_CENTER, IS_ENABLED) VALUES (?, 3, 1)", p));
                _App.Db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO ARC06_PRODUCTS_REVISIONS (UI_SYNC, UI_PRODUCT) VALUES (?, ?)", rev, p));
                _App.Db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO PRODUCT_CURRENT_REVISION (UI_SYNC, UI_PRODUCT, UI_PRODUCT_REV) VALUES (?, ?, ?)", Guid.NewGuid(), p, rev));
            }
            // The repositories read the database seeded above. Center 3 and user 11 are the only
            // non-null data passed in.
            var formula = new DeviceFormula(new ProductRevisionRepository(), new EntityRevisionRepository(), new CategoryRepository(), new ListRepository(), new UserRepository(),
                new Dto.Center(3, "Center", null, null, null, null, null, null, null, null, null, null, null, null, null), new Dto.User(11, "Ann", null, null, null, "user11@test"));
            // An AND of a numeric test on Qty and a category test on the product held in Prod.
            // Both parts must hold for the result to be true.
            var condition = new ConditionFormula
            {
                Group = new ConditionGroup
                {
                    Operator = "AND",
                    Variables = new List<string> { "{Var.Qty} > 3" },
                    Categories = new List<CategoryDefinition>
                    {
                        new CategoryDefinition
                        {
                            // Ties the category filter to the Prod variable that Data builds,
                            // whose UiProduct value is the product looked up.
                            VariableName = "Prod",
                            CategoryFilterGroup = new CategoryFilterGroup { CategoryFilters = new List<CategoryFilter> { new CategoryFilter { Type = "cat", Condition = "IN", Categories = new List<Category> { new Category { Text = "GOLD" } } } } }
                        }
                    }
                }
            };
            // Builds the variables the condition reads: Qty with its number under KeyTypes.Value,
            // and Prod with the product under KeyTypes.UiProduct.
            DataContainer Data(Guid product, int qty)
            {
                var data = new DataContainer();
                var q = new DataContainerVariable("Qty", "TXT", "NR");
                q.Values[KeyTypes.Value] = qty;
                var prod = new DataContainerVariable("Prod", "PRODUCT", "UI");
                prod.Values[KeyTypes.UiProduct] = product;
                data.Variables.Add(q);
                data.Variables.Add(prod);
                return data;
            }

            // inCat with 5: 5 > 3 holds and the product is GOLD, so the result is true.
            Assert.True(formula.ExecuteVisibleEventExpression(condition, Data(inCat, 5)).Value);
            // outCat with 5: the quantity test passes but the category test fails, so the AND
            // gives false.
            Assert.False(formula.ExecuteVisibleEventExpression(condition, Data(outCat, 5)).Value);
            // The skip-step event evaluates the same condition. With 2, the test 2 > 3 fails.
            Assert.False(formula.ExecuteSkipStepEventExpression(condition, Data(inCat, 2)).Value);
            // With 4, the test 4 > 3 holds and inCat is GOLD, so the result is true.
            Assert.True(formula.ExecuteSkipStepEventExpression(condition, Data(inCat, 4)).Value);
            Assert.True(formula.ExecuteStepExitEventExpression(condition, Data(inCat, 4)).Value);
            // A ConditionFormula with no group gives true, even for a product outside GOLD and a
            // quantity of 0.
            Assert.True(formula.ExecuteVisibleEventExpression(new ConditionFormula(), Data(outCat, 0)).Value);
        }

        [Fact]
        public void SaveWritesTheRunAndItsUserListValueAndKeepsTheRow()
        {
            Guid ui = Guid.NewGuid(), list = Guid.NewGuid();
            // One fixed time is used for the instance, step and variable dates, so the step date
            // read back can be compared with it.
            DateTime now = new DateTime(2024, 3, 4, 10, 0, 0);
            // One instance with its reference, one step (70) and one variable, plus three
            // user-list changes. Two of the changes write A1 in turn, and one deletes B2.
            var data = new SaveData
            {
                Instance = new Dto.Instance(ui, 7, now, now, "C", 70, 0, 11),
                InstanceReference = new Dto.InstanceRef(ui, "Code", "TX", "R-1", 0, now, 0, Guid.Empty, null, false),
                InstanceSteps = new[] { new Dto.InstanceStep(ui, 7, 70, 11, now, 1, "NEXT", "C") },
                InstanceVariables = new[] { new Dto.InstanceVariable(ui, 7, 700, 1, 4, 70, "Note", "VALUE", "TX", "hello", 0, now, 0, Guid.Empty, null, false) },
                InstanceUsersListsChanges = new[]
                {
                    Change(ui, list, "A1", "INSERTORUPDATE", "first", 69),
                    Change(ui, list, "A1", "INSERTORUPDATE", "second"),
                    Change(ui, list, "B2", "DELETE", null)
                }
            };
            // An existing B2 value in the same list, which the DELETE change is expected to
            // remove.
            _App.Db.QueryExec(QueryFormatUtility.FormatSql("INSERT INTO ARC09_USERS_LIST_VALUES (UI_SYNC, UI_LIST, CD_CODE, TEXT1, IS_ENABLED) VALUES (?, ?, 'B2', 'old', 1)", Guid.NewGuid(), list));

            // Save is asynchronous. It is waited on synchronously because this test method returns
            // void.
            new WorkflowSaveManager(data, _App.Db).Save().GetAwaiter().GetResult();

            Assert.Equal("C", new InstanceRepository().GetInstance(ui).CdStatus);
            Assert.Equal(1, _App.Db.QueryValue(QueryFormatUtility.FormatSql("SELECT COUNT(*) FROM WFL13_INSTANCES_REFS WHERE UI_INSTANCE = ?", ui), 0));
            // The step date is compared within a tolerance of one day rather than exactly.
            Assert.Equal(now, new InstanceStepRepository().GetStep(ui, 70).DtStep, TimeSpan.FromDays(1));
            // Single also asserts that the instance has exactly one saved variable. The cast gives
            // access to the DTO's fields.
            var variable = (Dto.InstanceVariable)new InstanceVariableRepository().GetInstanceVariables(ui).Single();
            // The 1 and 4 given to the constructor come back as PrIndex and PrRow, next to the
            // text value.
            Assert.Equal(("hello", 1, 4), (variable.TxValue, variable.PrIndex, variable.PrRow));
            // Every change is logged, including both writes to A1, which makes three rows.
            Assert.Equal(3, _App.Db.QueryValue(QueryFormatUtility.FormatSql("SELECT COUNT(*) FROM WFL19_INSTANCES_USERS_LISTS_CHANGES WHERE UI_INSTANCE = ?", ui), 0));
            // B2 has been deleted, and the two writes to A1 left a single row.
            Assert.Equal(new[] { "A1" }, _App.Db.QueryStringArray(QueryFormatUtility.FormatSql("SELECT CD_CODE FROM ARC09_USERS_LIST_VALUES WHERE UI_LIST = ?", list)));
            // The later of the two A1 changes wins, so TEXT1 is "second", not "first".
            Assert.Equal("second", _App.Db.QueryValue<string>("SELECT TEXT1 FROM ARC09_USERS_LIST_VALUES WHERE CD_CODE = 'A1'", null));

            // Saved again, the rows are updated, not repeated.
            new WorkflowSaveManager(data, _App.Db).Save().GetAwaiter().GetResult();
            // Saving the same data again keeps one variable row for the instance.
            Assert.Equal(1, _App.Db.QueryValue(QueryFormatUtility.FormatSql("SELECT COUNT(*) FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = ?", ui), 0));
            // The change log also keeps its three rows instead of growing to six.
            Assert.Equal(3, _App.Db.QueryValue(QueryFormatUtility.FormatSql("SELECT COUNT(*) FROM WFL19_INSTANCES_USERS_LISTS_CHANGES WHERE UI_INSTANCE = ?", ui), 0));
        }

        /// <summary>
        /// Builds a change whose getters return the dictionary's entries. idStep defaults to 70,
        /// the saved step. The first change in the save test passes 69 instead.
        /// </summary>
        internal static IInstanceUserListChange Change(Guid ui, Guid list, string code, string action, string text1, long idStep = 70)
        {
            // DispatchProxy.Create returns an object that implements the interface and derives
            // from ChangeProxy. The cast through object reaches Values.
            var change = DispatchProxy.Create<IInstanceUserListChange, ChangeProxy>();
            ((ChangeProxy)(object)change).Values = new Dictionary<string, object>
            {
                ["UiInstance"] = ui, ["IdStep"] = idStep, ["TxAlias"] = "L", ["UiList"] = list, ["CdUserListCodeLog"] = "LIST",
                ["CdUserListValueCode"] = code, ["ChangeAction"] = action, ["Text1Current"] = text1, ["IsEnabledCurrent"] = true
            };
            return change;
        }

        /// <summary>
        /// A user-list change with the named members set and every other one at its default.
        /// </summary>
        public class ChangeProxy : DispatchProxy
        {
            /// <summary>
            /// Keyed by property name without the "get_" prefix. It must be set before any member
            /// is read.
            /// </summary>
            public Dictionary<string, object> Values;

            /// <summary>
            /// Treats each call as a property getter: it strips "get_" and looks up the rest. A
            /// missing name gives default(T), so a bool is false, a Guid is Guid.Empty, and a
            /// string is null.
            /// </summary>
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                string name = targetMethod.Name.Substring("get_".Length);
                if (Values.TryGetValue(name, out object value))
                    return value;
                return targetMethod.ReturnType.IsValueType ? Activator.CreateInstance(targetMethod.ReturnType) : null;
            }
        }

        /// <summary>
        /// A plain settable implementation. IdUser and IdCenter default to the signed-in user and
        /// center. Suspended and HasImages stay false unless set.
        /// </summary>
        private sealed class SaveData : IWorkflowSaveData
        {
            public bool Suspended { get; set; }
            public bool HasImages { get; set; }
            public long IdUser { get; set; } = 11;
            public long IdCenter { get; set; } = 3;
            public IInstance Instance { get; set; }
            public IInstanceRef InstanceReference { get; set; }
            public IReadOnlyList<IInstanceStep> InstanceSteps { get; set; }
            public IReadOnlyList<IInstanceVariable> InstanceVariables { get; set; }
            public IReadOnlyList<IInstanceUserListChange> InstanceUsersListsChanges { get; set; }
        }
    }
}
