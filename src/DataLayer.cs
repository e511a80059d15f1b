/*
 * Passes task-management, employee and warning-document operations through to three members,
 * dbTaskManagement, dbEmployees and dbWarnings, and returns their results unchanged. Every method
 * forwards its arguments as received, with no checks or conversion. Updates return an int and
 * queries return a DataTable. These methods use no state besides those three members and do not
 * depend on one another, so they can be called in any order.
 */
using Data;
using System;
using System.Data;
using System.Net.Mail;

namespace DataLayer
{
    public partial class DataLayer
    {
        #region task_management

        public int UpdateTaskManagementName(string idTaskManagement, string name, string idEmployees)
        {
            return dbTaskManagement.UpdateTaskManagementName(idTaskManagement, name, idEmployees);
        }

        #endregion

        #region employees

        /// <summary>
        /// parameterName and value go through as plain strings, and this method does not check
        /// which parameter is named or what value is given.
        /// </summary>
        public int UpdateEmployeeParameter(string idEmployees, string parameterName, string value)
        {
            return dbEmployees.UpdateEmployeeParameter(idEmployees, parameterName, value);
        }

        #endregion

        #region task_management

        public DataTable GetEmployeesOrMachinesRunningByEmployeeToClose(string idEmployees)
        {
            return dbTaskManagement.GetEmployeesOrMachinesRunningByEmployeeToClose(idEmployees);
        }

        /// <summary>
        /// The DateTime, including any time-of-day part, reaches the callee as given.
        /// </summary>
        public int UpdateTaskManagementActiveByCreatedAt(bool active, DateTime date)
        {
            return dbTaskManagement.UpdateTaskManagementActiveByCreatedAt(active, date);
        }

        public DataTable GetTaskEmployeesHours(string idTaskManagement)
        {
            return dbTaskManagement.GetTaskEmployeesHours(idTaskManagement);
        }

        #endregion

        #region warning_documents_employees

        public int UpdateWarningsDocumentsEmployeesDownload(string id)
        {
            return dbWarnings.UpdateWarningsDocumentsEmployeesDownload(id);
        }

        public int UpdateWarningsDocumentsEmployeesReaded(string id)
        {
            return dbWarnings.UpdateWarningsDocumentsEmployeesReaded(id);
        }

        public DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
        {
            return dbWarnings.GetWarningsDocumentsEmployees(idWarningsDocuments, idEmployees);
        }

        /// <summary>
        /// Both lists arrive as single strings, and any splitting or format rules are left to
        /// dbWarnings.
        /// </summary>
        public DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            return dbWarnings.GetWarningsDocumentsEmployeesByWarnings(listIdWarnings, listIdEmployees, startDate, endDate);
        }

        #endregion
    }
}
