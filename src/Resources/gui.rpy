# Placeholder: stands for the translated script gui.rpy.
