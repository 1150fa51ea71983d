# Placeholder: stands for the translated script entrance.rpy.
