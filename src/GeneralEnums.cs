/*
 * Three enumerations naming actions, controller targets and one admin name; their numeric values
 * follow declaration order from zero.
 */
namespace PrinoTor.NorteVik.Model;

    public enum ActionsEnums
    {
        add,
        edit,
        dell,
        get
    }

    public enum ControllerEnums
    {
        EvmeriaCategory,
        Branding,
        Category,
        Job,
        User,
        Rol
    }

    public enum EvmeriaAdminName
    {
        Evmeria_Admin,
    }
