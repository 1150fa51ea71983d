# Placeholder: stands for the translated script screens.rpy.
